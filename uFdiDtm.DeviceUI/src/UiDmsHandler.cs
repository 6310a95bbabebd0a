/*
 * Passes the device UI's dialog requests on to the frame's IFrameUi.
 */
using System;
using System.Windows;
using uFDI.Infrastructure.Frame.Ui;

namespace uFdiDtm.DeviceUI
{
    /// <summary>
    /// Shows the device UI's dialogs through the frame's IFrameUi.
    /// </summary>
    public class UiDmsHandler : IUiDmsHandler, IDisposable
    {
        private IFrameUi _FrameUi;

        public UiDmsHandler(IFrameUi frameUi)
        {
            _FrameUi = frameUi;
        }

        public MessageBoxResult ShowUserDialog(string title, string messageBoxText, MessageBoxImage icon, MessageBoxButton buttons)
        {
            // Text and title go in IFrameUi's order, the reverse of ShowUserDialog's.
            return _FrameUi.ShowMessageBox(messageBoxText, title, buttons, icon);
        }

        public void Dispose()
        {
            // After Dispose, ShowUserDialog throws NullReferenceException.
            _FrameUi = null;
        }
    }
}
