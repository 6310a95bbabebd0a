using Fdi.Ui.Presentation;

namespace Fdi.Ui.ViewModel.PendingAction
{
    /// <summary>
    /// View model of an action (EDD method) that is running; its input requests answer through it.
    /// </summary>
    internal class PendingActionViewModel : ViewModelBase, IPendingActionViewModel
    {
        internal PendingActionViewModel(IUidRendererState rendererState, string label, string help)
            : base(rendererState)
        {
            Label = label;
            Help = help;
        }
    }
}
