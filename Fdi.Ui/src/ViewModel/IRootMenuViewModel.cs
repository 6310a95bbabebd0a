using System;
using System.ComponentModel;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// The root menu; LayoutUpdated is raised when its items change.
    /// </summary>
    public interface IRootMenuViewModel : IMenuItemViewModel, INotifyPropertyChanged
    {
        event EventHandler LayoutUpdated;

        object CurrentLayout { get; }

        /// <summary>
        /// The factory the views render CurrentLayout through.
        /// </summary>
        View.ViewsFactory ViewsFactory { get; }
    }
}
