/*
 * Turns a linked window or dialog layout into a button or menu entry that opens it. The
 * constructor keeps the renderer state, device context, parent menu layout and layout, and copies
 * the layout's label and help. Both ItemSelected (the menu path) and a button click go through
 * OpenWindow. OpenWindow wraps the layout in a menu reference and asks the renderer state to open
 * it as a details window relative to the parent.
 */
using System.Windows;
using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// A window or dialog linked from a layout or menu: a button or menu entry that opens it.
    /// </summary>
    internal sealed class WindowButtonViewModel : ViewModelBase, IWindowButtonViewModel, IMenuItemViewModel
    {
        private readonly IUidRendererState _rendererState;
        private readonly DeviceContext _deviceContext;
        private readonly MenuLayoutViewModelBase _parent;
        private readonly LayoutT _layout;
        /// <summary>
        /// Chooses both the Dialog or Window style of the menu reference and the dialog flag passed
        /// to OpenDetailsWindow.
        /// </summary>
        private readonly bool _isDialog;

        internal WindowButtonViewModel(IUidRendererState rendererState, DeviceContext deviceContext, MenuLayoutViewModelBase parent, LayoutT layout, bool isDialog)
            : base(rendererState)
        {
            _rendererState = rendererState;
            _deviceContext = deviceContext;
            _parent = parent;
            _layout = layout;
            _isDialog = isDialog;
            Label = layout.Label;
            Help = layout.Help;
        }

        public MenuItemKind MenuItemKind
        {
            get { return MenuItemKind.Window; }
        }

        /// <summary>
        /// Hidden by the visibility attribute of its layout; a missing attribute shows it.
        /// </summary>
        public Visibility Visibility
        {
            get { return !_layout.VisibilitySpecified || _layout.Visibility ? Visibility.Visible : Visibility.Collapsed; }
        }

        public void ItemSelected()
        {
            OpenWindow();
        }

        public void OpenWindow()
        {
            // StyleSpecified marks Style as given, like the Specified flags used for Visibility,
            // so the chosen style is not treated as missing.
            var menuReference = new MenuReferenceT { Label = Label, Help = Help, Item = _layout, Style = _isDialog ? MenuStyleT.Dialog : MenuStyleT.Window, StyleSpecified = true };
            _rendererState.OpenDetailsWindow(_deviceContext, _parent, menuReference, _isDialog);
        }
    }
}
