using System;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A menu shown inside a layout.
    /// </summary>
    public interface IInLayoutMenuViewModel : IMenuItemViewModel
    {
        event EventHandler LayoutUpdated;

        object CurrentLayout { get; }

        /// <summary>
        /// The factory the views render CurrentLayout through.
        /// </summary>
        View.ViewsFactory ViewsFactory { get; }
    }
}
