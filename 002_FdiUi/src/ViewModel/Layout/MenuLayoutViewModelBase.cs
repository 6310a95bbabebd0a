namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// Base of the view models of menus laid out as a window, dialog, page or group.
    /// </summary>
    public abstract class MenuLayoutViewModelBase : LayoutViewModelBase
    {
        internal MenuLayoutViewModelBase(Presentation.IUidRendererState rendererState, UidLayoutContext layoutContext, MenuLayoutViewModelBase parent)
            : base(rendererState, layoutContext, parent)
        {
        }
    }
}
