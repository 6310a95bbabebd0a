/*
 * Declares the contract for a UI function run inside a frame: it is initialized with device
 * access, the frame, a close-request callback, a context and locale settings, and then exposes
 * standard and custom actions.
 */
using System;
using System.Globalization;
using uFDI.Infrastructure.DeviceAccess;
using uFDI.Infrastructure.Frame;

namespace uFDI.Infrastructure.Dtm.Ui
{
    [CLSCompliant(false)]
    public interface IDtmUiFunction
    {
        string SystemGuiLabel { get; set; }
        TraceEventTypes TraceLevel { get; set; }
        uFDI.Infrastructure.Dtm.Ui.IStandardActions StandardActions { get; }
        uFDI.Infrastructure.Dtm.Ui.IApplicationSpecificActions CustomActions { get; }

        void Init(IDeviceAccess deviceAccess, IFrame frame, CloseMeRequestHandler closeMeRequestCallback, Context context, RegionInfo currentCountry, CultureInfo currentCulture);

        /// <summary>
        /// Closing follows the Begin/End pattern, so the IAsyncResult from BeginClose is what
        /// EndClose takes.
        /// </summary>
        IAsyncResult BeginClose(ProgressCallback progress, AsyncCallback callback, object asyncState);

        void EndClose(IAsyncResult asyncResult);

    }
}
