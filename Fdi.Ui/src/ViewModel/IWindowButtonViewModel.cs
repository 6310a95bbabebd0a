namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A button that opens a window menu.
    /// </summary>
    public interface IWindowButtonViewModel : IViewModelBase
    {
        /// <summary>
        /// Opens the referenced menu in its window; called when the button is clicked.
        /// </summary>
        void OpenWindow();
    }
}
