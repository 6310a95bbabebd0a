using System;
using System.Windows;
using uFDI.Infrastructure.Frame;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A window that shows one layout item; CreateLayoutItemView gives null when the view cannot be made.
    /// </summary>
    public interface ISingleLayoutItemWindowViewModel : IViewModelBase
    {
        event EventHandler LayoutUpdated;

        UidLayoutSettings LayoutSettings { get; }

        object LayoutItem { get; }

        string NodePath { get; }

        FrameworkElement CreateLayoutItemView();

        void Trace(TraceEventTypes eventType, string format, params object[] args);
    }
}
