namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// Where a layout is shown: how deep it is nested in groups, and whether it is modal (then
    /// window menus open as dialogs and plug-ins open modal).
    /// </summary>
    public class UidLayoutContext
    {
        public int GroupNesting { get; set; }

        public bool IsModal { get; set; }
    }
}
