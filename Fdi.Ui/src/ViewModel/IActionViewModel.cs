namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A button that runs an action (EDD method).
    /// </summary>
    public interface IActionViewModel : IViewModelBase
    {
        /// <summary>
        /// Runs the action; called when its button is clicked.
        /// </summary>
        void Execute();
    }
}
