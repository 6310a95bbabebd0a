/*
 * Turns one UID layout item, tagged with its RenderableTypes value, into the object the views
 * render. Breaks and separators come back as the enum value itself, content items get their own
 * view models, windows and dialogs become buttons, and nested layouts go through CreateLayout.
 * Content items keep the layout they sit in as parent, while buttons and nested layouts are
 * parented to the nearest menu layout. CreateLayout picks the concrete layout class from the
 * item's runtime type and gives a group a copied context one nesting level deeper.
 */
using Fdi.Ui.Presentation;
using Fdi.Ui.ViewModel.Content;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// Makes the view model of a layout item; a break is given as its RenderableTypes value.
    /// </summary>
    internal static class LayoutItemViewModelFactory
    {
        internal static object Create(object item, RenderableTypes elementName, IUidRendererState rendererState,
            DeviceContext deviceContext, LayoutViewModelBase parent, UidLayoutContext layoutContext)
        {
            // Nearest menu layout: the parent itself when it is a MenuLayoutViewModelBase,
            // otherwise the menu layout that the parent belongs to.
            var menuParent = parent as MenuLayoutViewModelBase ?? parent.Parent;
            switch (elementName)
            {
                case RenderableTypes.RowBreak:
                case RenderableTypes.ColumnBreak:
                case RenderableTypes.Separator:
                    // The views take the enum value itself as a marker, so no view model is made
                    // and the item is not read.
                    return elementName;
                case RenderableTypes.Text:
                    return new TextViewModel((string)item, rendererState, parent);
                case RenderableTypes.Image:
                    return CreateImage(rendererState, deviceContext, parent, layoutContext, (ImageT)item);
                case RenderableTypes.Plugin:
                    return CreatePlugin(rendererState, (PluginT)item, parent);
                case RenderableTypes.Parameter:
                    return ParameterViewModelFactory.Create((ParameterT)item, deviceContext, parent, rendererState);
                case RenderableTypes.Action:
                    return new ActionViewModel(rendererState, deviceContext, parent, (ActionT)item);
                case RenderableTypes.Chart:
                    return new ChartViewModel(rendererState, deviceContext, parent, (ChartT)item);
                case RenderableTypes.Graph:
                    return new GraphViewModel(rendererState, deviceContext, parent, (GraphT)item);
                case RenderableTypes.Grid:
                    return new GridViewModel(rendererState, deviceContext, parent, (GridT)item);
                case RenderableTypes.Window:
                case RenderableTypes.Dialog:
                    // A dialog item always opens modal, and so does a window linked from a modal
                    // context: a window link inside a dialog passes true.
                    return new WindowButtonViewModel(rendererState, deviceContext, menuParent, (LayoutT)item, item is DialogT || layoutContext.IsModal);
                case RenderableTypes.Menu:
                case RenderableTypes.Group:
                case RenderableTypes.Page:
                case RenderableTypes.Table:
                case RenderableTypes.NoStyle:
                    return CreateLayout((LayoutT)item, rendererState, deviceContext, menuParent, layoutContext);
                default:
                    // Kinds not listed give null, so the caller gets no view model for them.
                    return null;
            }
        }

        /// <summary>
        /// The view model of a menu, page, table or other layout; a group nests one level deeper.
        /// </summary>
        internal static MenuLayoutViewModelBase CreateLayout(LayoutT layout, IUidRendererState rendererState,
            DeviceContext deviceContext, MenuLayoutViewModelBase parent, UidLayoutContext layoutContext)
        {
            // MenuT, PageT and TableT each get their own class; every other LayoutT, groups
            // included, falls through to LayoutViewModel.
            if (layout is MenuT)
            {
                return new MenuViewModel(rendererState, deviceContext, layoutContext, parent, (MenuT)layout);
            }

            if (layout is PageT)
            {
                return new PageViewModel(rendererState, deviceContext, layoutContext, parent, (PageT)layout);
            }

            if (layout is TableT)
            {
                return new TableViewModel(rendererState, deviceContext, layoutContext, parent, (TableT)layout);
            }

            if (layout is GroupT)
            {
                // A new context is built rather than the shared one being changed, so sibling
                // items keep their level: a group met at nesting 1 builds its items at 2. Only
                // GroupNesting and IsModal are carried over.
                layoutContext = new UidLayoutContext { GroupNesting = layoutContext.GroupNesting + 1, IsModal = layoutContext.IsModal };
            }

            return new LayoutViewModel(rendererState, deviceContext, layoutContext, parent, layout);
        }

        // Images and plug-ins hold WPF image sources; they are made apart so that the other items
        // are made without loading WPF.
        private static object CreateImage(IUidRendererState rendererState, DeviceContext deviceContext, LayoutViewModelBase parent, UidLayoutContext layoutContext, ImageT image)
        {
            return new ImageViewModel(rendererState, deviceContext, parent, layoutContext, image);
        }

        private static object CreatePlugin(IUidRendererState rendererState, PluginT plugin, LayoutViewModelBase parent)
        {
            return new PluginViewModel(rendererState, plugin, parent);
        }
    }
}
