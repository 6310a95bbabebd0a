using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// A menu: the root menu of a UID, a sub-menu in its tree, or a menu inside a layout. Its items
    /// (sub-menus, window buttons, content) are built when the menu is selected.
    /// </summary>
    internal sealed class MenuViewModel : MenuLayoutViewModelBase, IRootMenuViewModel, IInLayoutMenuViewModel
    {
        private readonly IUidRendererState _rendererState;
        private readonly DeviceContext _deviceContext;
        private readonly MenuT _menu;

        internal MenuViewModel(IUidRendererState rendererState, DeviceContext deviceContext, UidLayoutContext layoutContext, MenuLayoutViewModelBase parent, MenuT menu)
            : base(rendererState, layoutContext, parent)
        {
            _rendererState = rendererState;
            _deviceContext = deviceContext;
            _menu = menu;
            Label = menu.Label;
            Help = menu.Help;
            IsHidden = menu.VisibilitySpecified && !menu.Visibility;
        }

        public MenuItemKind MenuItemKind
        {
            get { return MenuItemKind.Menu; }
        }

        public void ItemSelected()
        {
            if (CurrentLayout == null)
            {
                UpdateLayout(_menu, _deviceContext, _rendererState);
            }
        }
    }
}
