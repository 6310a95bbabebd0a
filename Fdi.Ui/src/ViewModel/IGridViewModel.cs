namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A grid of values.
    /// </summary>
    public interface IGridViewModel : IViewModelBase
    {
    }
}
