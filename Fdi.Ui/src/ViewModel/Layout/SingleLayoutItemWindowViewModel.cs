/*
 * Wraps one item view model of a menu layout as the content of a window. The label and help are
 * copied from the layout once; the layout settings and node path are read from it on each get. The
 * layout's LayoutUpdated is raised again as this window's own until disposal unsubscribes it.
 */
using System;
using System.Windows;
using Fdi.Ui.Presentation;
using uFDI.Infrastructure.Frame;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// A window that shows the one item of a window layout.
    /// </summary>
    internal sealed class SingleLayoutItemWindowViewModel : ViewModelBase, ISingleLayoutItemWindowViewModel
    {
        private readonly MenuLayoutViewModelBase _layout;
        private readonly object _itemViewModel;

        internal SingleLayoutItemWindowViewModel(IUidRendererState rendererState, MenuLayoutViewModelBase layout, object itemViewModel)
            : base(rendererState)
        {
            _layout = layout;
            _itemViewModel = itemViewModel;
            Label = layout.Label;
            Help = layout.Help;
            // From here the layout holds a reference to this view model, and Dispose removes it.
            _layout.LayoutUpdated += OnLayoutUpdated;
        }

        public event EventHandler LayoutUpdated;

        public UidLayoutSettings LayoutSettings
        {
            get { return _layout.LayoutSettings; }
        }

        public object LayoutItem
        {
            // Needs the layout to have been updated with at least one item; index 0 is the item
            // this window shows.
            get { return _layout.Layout.LayoutItems.Items[0]; }
        }

        public string NodePath
        {
            get { return _layout.Layout.NodePath; }
        }

        public FrameworkElement CreateLayoutItemView()
        {
            var factory = _layout.ViewsFactory;
            // The tests run in order, so an item that implements several of these interfaces gets
            // the first matching view; any other type gives null.
            if (_itemViewModel is IMenuLayoutViewModel) return factory.CreateUidGroupView((IMenuLayoutViewModel)_itemViewModel);
            if (_itemViewModel is IChartViewModel) return factory.CreateUidChartView((IChartViewModel)_itemViewModel);
            if (_itemViewModel is IGraphViewModel) return factory.CreateUidGraphView((IGraphViewModel)_itemViewModel);
            if (_itemViewModel is IGridViewModel) return factory.CreateUidGridView((IGridViewModel)_itemViewModel);
            if (_itemViewModel is IParameterViewModelBase) return factory.CreateUidParameterView((IParameterViewModelBase)_itemViewModel);
            if (_itemViewModel is IImageViewModel) return factory.CreateUidImageView((IImageViewModel)_itemViewModel);
            if (_itemViewModel is ITextViewModel) return factory.CreateUidTextView((ITextViewModel)_itemViewModel);
            if (_itemViewModel is IPluginViewModel) return factory.CreateUidPluginView((IPluginViewModel)_itemViewModel);
            if (_itemViewModel is IActionViewModel) return factory.CreateUidActionView((IActionViewModel)_itemViewModel);
            return null;
        }

        /// <summary>
        /// Makes the protected Trace reachable through the interface.
        /// </summary>
        void ISingleLayoutItemWindowViewModel.Trace(TraceEventTypes eventType, string format, params object[] args)
        {
            Trace(eventType, format, args);
        }

        /// <summary>
        /// Raised again with this view model as the sender, so window listeners see the window and
        /// not the layout.
        /// </summary>
        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            var handler = LayoutUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without this, the layout would keep raising its event into a disposed window
                // view model.
                _layout.LayoutUpdated -= OnLayoutUpdated;
            }

            base.Dispose(disposing);
        }
    }
}
