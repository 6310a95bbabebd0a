// Stand-in for the FDT frame's dialog service (uFDI.Infrastructure.Frame.Ui.IFrameUi), which the frame
// application hands the device UI and which can't be had here: message boxes are shown with WPF's
// MessageBox; the frame's progress display and its DTM UI windows are not offered.
using System;
using System.Windows;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.Frame.Ui;

namespace Stubs
{
    public class FrameUiStandIn : IFrameUi
    {
        public MessageBoxResult ShowMessageBox(string messageBoxText) => MessageBox.Show(messageBoxText);

        public MessageBoxResult ShowMessageBox(string messageBoxText, string caption) => MessageBox.Show(messageBoxText, caption);

        public MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button) => MessageBox.Show(messageBoxText, caption, button);

        public MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) => MessageBox.Show(messageBoxText, caption, button, icon);

        public MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) => MessageBox.Show(messageBoxText, caption, button, icon, defaultResult);

        public IProgressUi ShowProgress(string message, CancelEventHandler cancelCallback) => throw new NotSupportedException();
        public IAsyncResult BeginOpenDtmUi(Guid functionId, AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InvokeId EndOpenDtmUi(IAsyncResult asyncResult) => throw new NotSupportedException();
        public IAsyncResult BeginCloseDtmUi(InvokeId invokeId, AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndCloseDtmUi(IAsyncResult asyncResult) => throw new NotSupportedException();
        public IAsyncResult BeginOpenDtmUiModal(Guid functionId, AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndOpenDtmUiModal(IAsyncResult asyncResult) => throw new NotSupportedException();
    }
}
