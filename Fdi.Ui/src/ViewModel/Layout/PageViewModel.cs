/*
 * Pages of a tabbed window take all their behaviour from LayoutViewModel; the IPageViewModel type
 * is what lets views treat them as pages.
 */
using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// A page of a tabbed window.
    /// </summary>
    internal sealed class PageViewModel : LayoutViewModel, IPageViewModel
    {
        internal PageViewModel(IUidRendererState rendererState, DeviceContext deviceContext, UidLayoutContext layoutContext, MenuLayoutViewModelBase parent, PageT page)
            : base(rendererState, deviceContext, layoutContext, parent, page)
        {
        }
    }
}
