namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A view model of a layout (menu, window, page, group) that holds content.
    /// </summary>
    public interface ILayoutViewModelBase : IViewModelBase
    {
    }
}
