using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// A window, dialog, group or no-style layout; its items are built at once.
    /// </summary>
    internal class LayoutViewModel : MenuLayoutViewModelBase, IMenuLayoutViewModel
    {
        internal LayoutViewModel(IUidRendererState rendererState, DeviceContext deviceContext, UidLayoutContext layoutContext, MenuLayoutViewModelBase parent, LayoutT layout)
            : base(rendererState, layoutContext, parent)
        {
            IsHidden = layout.VisibilitySpecified && !layout.Visibility;
            UpdateLayout(layout, deviceContext, rendererState);
        }
    }
}
