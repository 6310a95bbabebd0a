/*
 * Opens a non-modal window for a pending action, owned by the main window when an application
 * exists, and ties the window's life to the action's: an answer closes the window, and closing the
 * window aborts the action.
 */
using System.Windows;
using Fdi.Ui.View;

namespace Fdi.Ui.ViewModel.PendingAction
{
    /// <summary>
    /// Shows a pending action in a window of its own until it is answered; closing the window
    /// aborts it.
    /// </summary>
    internal static class PendingActionWindow
    {
        internal static void Show(ViewsFactory viewsFactory, PendingActionViewModel pendingAction)
        {
            // Whichever side ends first sets this, so closing the window after an answer sends no
            // Abort, and the action's Closed event never closes the window twice.
            var answered = false;
            var window = new Window
            {
                Title = pendingAction.Label,
                Content = viewsFactory.CreatePendingActionView(pendingAction),
                SizeToContent = SizeToContent.WidthAndHeight,
                Owner = Application.Current != null ? Application.Current.MainWindow : null
            };
            pendingAction.Closed += (sender, args) =>
            {
                if (!answered)
                {
                    answered = true;
                    window.Close();
                }
            };
            window.Closed += (sender, args) =>
            {
                if (!answered)
                {
                    answered = true;
                    pendingAction.Abort();
                }
            };
            window.Show();
        }
    }
}
