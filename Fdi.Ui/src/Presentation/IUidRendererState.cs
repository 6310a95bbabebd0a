using System;
using System.Globalization;
using System.Windows.Threading;
using Fdi.Ui.ViewModel.Layout;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// What the UID renderer shares with its view models: the UI thread, mode, culture, resources,
    /// trace, the UIP manager, and the calls that open menus and report errors.
    /// </summary>
    public interface IUidRendererState
    {
        Dispatcher Dispatcher { get; }

        /// <summary>
        /// Turned off while an action runs.
        /// </summary>
        bool IsUiEnabled { get; set; }

        event EventHandler IsUiEnabledChanged;

        bool Specialist { get; }

        /// <summary>
        /// True once the renderer is being torn down.
        /// </summary>
        bool IsDoomed { get; }

        Context Context { get; }

        TraceEventTypes TraceLevel { get; }

        ITrace Trace { get; }

        RegionInfo CurrentCountry { get; }

        CultureInfo CurrentCulture { get; }

        LocalizedResources LocalizedResources { get; }

        IDeviceInstanceUiManager DeviceInstanceUiManager { get; }

        void OpenDetailsWindow(DeviceContext deviceContext, MenuLayoutViewModelBase parent, MenuReferenceT menuReference, bool isDialog);

        void RaiseUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args);
    }
}
