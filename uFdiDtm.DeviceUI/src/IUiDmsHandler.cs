using System.Windows;

namespace uFdiDtm.DeviceUI
{
    /// <summary>
    /// Hands dialogs of the device UI to the frame (the DMS), which shows them.
    /// </summary>
    public interface IUiDmsHandler
    {
        MessageBoxResult ShowUserDialog(string title, string messageBoxText, MessageBoxImage icon, MessageBoxButton buttons);
    }
}
