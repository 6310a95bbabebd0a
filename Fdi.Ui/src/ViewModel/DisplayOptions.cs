using System;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// Display restrictions of a content item: HideValue blanks the value, DisableUi disables links
    /// and plug-ins.
    /// </summary>
    [Flags]
    public enum DisplayOptions
    {
        None = 0,
        HideValue = 1,
        DisableUi = 2
    }
}
