/*
 * Declares asynchronous Begin/End pairs that open a UIP by its id, with the caller's context,
 * trace level, country and culture, either modeless or modal.
 */
using System;
using System.Globalization;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;

namespace Fdi.Ui
{
    /// <summary>
    /// Opens user interface plug-ins (UIPs) of the device package, modeless or modal.
    /// </summary>
    public interface IUipManager
    {
        /// <summary>
        /// The IAsyncResult returned here goes to EndOpenDtmUi; callback and asyncState follow the
        /// usual Begin/End pattern.
        /// </summary>
        IAsyncResult BeginOpenDtmUi(Guid uipId, Context context, TraceEventTypes traceLevel, RegionInfo currentCountry, CultureInfo currentCulture, AsyncCallback callback, object asyncState);

        void EndOpenDtmUi(IAsyncResult asyncResult);

        IAsyncResult BeginOpenDtmUiModal(Guid uipId, Context context, TraceEventTypes traceLevel, RegionInfo currentCountry, CultureInfo currentCulture, AsyncCallback callback, object asyncState);

        void EndOpenDtmUiModal(IAsyncResult asyncResult);
    }
}
