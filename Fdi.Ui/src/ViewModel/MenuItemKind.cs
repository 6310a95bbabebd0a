namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// The kind of a menu entry.
    /// </summary>
    public enum MenuItemKind
    {
        Menu,
        Window,
        MenuSeparator
    }
}
