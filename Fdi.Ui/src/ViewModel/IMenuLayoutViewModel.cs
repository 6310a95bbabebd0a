using System;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A menu laid out as a window, dialog, page or group; the views render CurrentLayout and hand rendered views and view models back to DisposeObject.
    /// </summary>
    public interface IMenuLayoutViewModel : ILayoutViewModelBase
    {
        event EventHandler LayoutUpdated;

        object CurrentLayout { get; }

        /// <summary>
        /// The factory the views render CurrentLayout through.
        /// </summary>
        View.ViewsFactory ViewsFactory { get; }

        UidLayoutSettings LayoutSettings { get; }

        UidLayoutContext LayoutContext { get; }

        void DisposeObject(object obj);
    }
}
