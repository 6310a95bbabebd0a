namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// An entry of a menu: a sub-menu, a window, a separator.
    /// </summary>
    public interface IMenuItemViewModel : IViewModelBase
    {
        MenuItemKind MenuItemKind { get; }

        void ItemSelected();
    }
}
