using System;
using System.Globalization;
using System.Windows.Threading;
using Fdi.Ui;
using Fdi.Ui.Presentation;
using Fdi.Ui.ViewModel.Layout;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;
using uFdiDtm.DataContracts.ActionManagement;

namespace Tests.Ui
{
    /// <summary>
    /// The renderer's shared state as the view models read it, on the test thread's dispatcher.
    /// </summary>
    internal sealed class RendererState : IUidRendererState
    {
        public Dispatcher Dispatcher { get; } = Dispatcher.CurrentDispatcher;
        public bool IsUiEnabled { get; set; } = true;
        public bool Specialist { get; set; }
        public bool IsDoomed { get; set; }
        public Context Context { get; set; }
        public TraceEventTypes TraceLevel { get; set; }
        public ITrace Trace { get; set; }
        public RegionInfo CurrentCountry { get; set; } = new RegionInfo("US");
        public CultureInfo CurrentCulture { get; set; } = CultureInfo.InvariantCulture;
        public LocalizedResources LocalizedResources { get; } = new LocalizedResources();
        public IDeviceInstanceUiManager DeviceInstanceUiManager { get; set; }
        public void OpenDetailsWindow(DeviceContext deviceContext, MenuLayoutViewModelBase parent, MenuReferenceT menuReference, bool isDialog) { }
        public void RaiseUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args) { }

        public RendererState()
        {
            LocalizedResources[ResourceKey.RES_VALID_RANGES] = "Valid ranges: {0}";
            LocalizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_OUTOFRANGE] = "Out of range";
        }

        /// <summary>
        /// Runs the work queued on the dispatcher, such as device callbacks handed to the owner thread.
        /// </summary>
        public void Pump()
        {
            var frame = new DispatcherFrame();
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
