using System.Windows;
using System.Windows.Controls;

namespace uFdiDtm.DeviceUI.View
{
    /// <summary>
    /// Host view of a device UI; its DataContext is the host view model (a DeviceUiHostViewModelBase).
    /// Cancel and Close ask the host to close the view.
    /// </summary>
    public partial class DeviceUiHostView : UserControl, IDeviceUIView
    {
        public DeviceUiHostView()
        {
            InitializeComponent();
        }

        public event CloseEventDelegate Close;

        public bool Initialize()
        {
            return true;
        }

        public void OnOnlineStateChanged(bool state)
        {
        }

        public void Refresh()
        {
        }

        public bool PrepareToRelease()
        {
            return true;
        }

        private void OnClose(object sender, RoutedEventArgs e)
        {
            Close?.Invoke();
        }
    }
}
