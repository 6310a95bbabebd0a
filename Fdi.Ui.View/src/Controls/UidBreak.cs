using System.Windows;

namespace Fdi.Ui.View.Controls
{
    /// <summary>
    /// Row or column break placed among a panel's children; it is never measured or shown.
    /// </summary>
    public class UidBreak : UIElement
    {
        public BreakType Type { get; set; }
    }
}
