/*
 * Provides the frame's UI services: message boxes, a progress display that can be cancelled, and
 * the opening or closing of other UI functions, either modeless or modal. Modeless opening returns
 * an InvokeId, the type that BeginCloseDtmUi takes, while the modal variant returns nothing from
 * its End call.
 */
using System;
using System.Windows;
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.Frame.Ui
{
    public delegate void CancelEventHandler();

    public interface IFrameUi
    {
        /// <summary>
        /// Each overload adds one more argument, first caption, then buttons, icon and finally a
        /// default result, and every one returns the WPF MessageBoxResult.
        /// </summary>
        MessageBoxResult ShowMessageBox(string messageBoxText);

        MessageBoxResult ShowMessageBox(string messageBoxText, string caption);

        MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button);

        MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon);

        MessageBoxResult ShowMessageBox(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult);

        IProgressUi ShowProgress(string message, CancelEventHandler cancelCallback);

        IAsyncResult BeginOpenDtmUi(Guid functionId, AsyncCallback callback, object asyncState);

        InvokeId EndOpenDtmUi(IAsyncResult asyncResult);

        IAsyncResult BeginCloseDtmUi(InvokeId invokeId, AsyncCallback callback, object asyncState);

        void EndCloseDtmUi(IAsyncResult asyncResult);

        IAsyncResult BeginOpenDtmUiModal(Guid functionId, AsyncCallback callback, object asyncState);

        void EndOpenDtmUiModal(IAsyncResult asyncResult);

    }

    public interface IProgressUi : IDisposable
    {
        void UpdateProgress(ProgressInfo progressInfo);

        void EndProgress(ProgressInfo progressInfo);
    }
}
