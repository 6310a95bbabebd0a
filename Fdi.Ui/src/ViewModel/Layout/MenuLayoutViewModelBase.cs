using System;
using System.Collections.Generic;
using Fdi.Ui.Presentation;
using Fdi.Ui.View;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// Base of the view models of menus laid out as a window, dialog, page or group.
    /// </summary>
    public abstract class MenuLayoutViewModelBase : LayoutViewModelBase
    {
        private ViewsFactory _viewsFactory;
        private UidLayoutSettings _layoutSettings;
        private List<object> _currentLayout;

        internal MenuLayoutViewModelBase(Presentation.IUidRendererState rendererState, UidLayoutContext layoutContext, MenuLayoutViewModelBase parent)
            : base(rendererState, layoutContext, parent)
        {
        }

        public event EventHandler LayoutUpdated;

        /// <summary>
        /// One view model a layout item, in order; a break is its RenderableTypes value.
        /// </summary>
        public object CurrentLayout
        {
            get { return _currentLayout; }
        }

        /// <summary>
        /// The layout this view model shows.
        /// </summary>
        internal LayoutT Layout { get; private set; }

        /// <summary>
        /// The renderer's factory and layout settings; set on the root, inherited below it.
        /// </summary>
        public ViewsFactory ViewsFactory
        {
            get { return Parent != null ? Parent.ViewsFactory : _viewsFactory; }
            internal set { _viewsFactory = value; }
        }

        public UidLayoutSettings LayoutSettings
        {
            get { return Parent != null ? Parent.LayoutSettings : _layoutSettings; }
            internal set { _layoutSettings = value; }
        }

        /// <summary>
        /// Disposes a view or view model the views rendered from CurrentLayout.
        /// </summary>
        public void DisposeObject(object obj)
        {
            var disposable = obj as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Makes one view model a layout item the current layout and raises LayoutUpdated.
        /// </summary>
        internal void UpdateLayout(LayoutT layout, DeviceContext deviceContext, IUidRendererState rendererState)
        {
            Layout = layout;
            Label = layout.Label;
            Help = layout.Help;
            var items = new List<object>();
            if (layout.LayoutItems != null && layout.LayoutItems.Items != null)
            {
                for (var i = 0; i < layout.LayoutItems.Items.Length; i++)
                {
                    var viewModel = LayoutItemViewModelFactory.Create(layout.LayoutItems.Items[i], layout.LayoutItems.ItemsElementName[i], rendererState, deviceContext, this, LayoutContext);
                    if (viewModel != null)
                    {
                        items.Add(viewModel);
                    }
                }
            }

            var previous = _currentLayout;
            _currentLayout = items;
            if (previous != null)
            {
                previous.ForEach(DisposeObject);
            }

            var handler = LayoutUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _currentLayout != null)
            {
                _currentLayout.ForEach(DisposeObject);
                _currentLayout = null;
            }

            base.Dispose(disposing);
        }
    }
}
