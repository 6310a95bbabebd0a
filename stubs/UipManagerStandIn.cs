// Stand-in for the FDI host's UIP manager (Fdi.Ui.IUipManager), which opens the user interface plug-ins
// of a device package and can't be had here: the package brings no UIPs, so opening one tells the user
// so through the frame's message box and completes.
using System;
using System.Globalization;
using System.Windows;
using Fdi.Ui;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;
using uFDI.Infrastructure.Frame.Ui;

namespace Stubs
{
    public class UipManagerStandIn : IUipManager
    {
        private readonly IFrameUi frameUi;

        public UipManagerStandIn(IFrameUi frameUi)
        {
            this.frameUi = frameUi;
        }

        public IAsyncResult BeginOpenDtmUi(Guid uipId, Context context, TraceEventTypes traceLevel, RegionInfo currentCountry, CultureInfo currentCulture, AsyncCallback callback, object asyncState)
        {
            frameUi.ShowMessageBox($"The user interface plug-in {uipId} is not installed.", "UIP", MessageBoxButton.OK, MessageBoxImage.Information);
            var result = new CompletedResult(asyncState);
            callback?.Invoke(result);
            return result;
        }

        public void EndOpenDtmUi(IAsyncResult asyncResult) { }

        public IAsyncResult BeginOpenDtmUiModal(Guid uipId, Context context, TraceEventTypes traceLevel, RegionInfo currentCountry, CultureInfo currentCulture, AsyncCallback callback, object asyncState)
            => BeginOpenDtmUi(uipId, context, traceLevel, currentCountry, currentCulture, callback, asyncState);

        public void EndOpenDtmUiModal(IAsyncResult asyncResult) { }

        private sealed class CompletedResult : IAsyncResult
        {
            public CompletedResult(object asyncState) { AsyncState = asyncState; }
            public object AsyncState { get; }
            public System.Threading.WaitHandle AsyncWaitHandle { get; } = new System.Threading.ManualResetEvent(true);
            public bool CompletedSynchronously => true;
            public bool IsCompleted => true;
        }
    }
}
