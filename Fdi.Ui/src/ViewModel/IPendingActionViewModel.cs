namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// An action (EDD method) that is running and may ask the user for input.
    /// </summary>
    public interface IPendingActionViewModel : IViewModelBase
    {
    }
}
