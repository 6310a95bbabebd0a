/*
 * A table layout adds nothing to LayoutViewModel: building and disposing its items is inherited,
 * and ITableViewModel lets views pick a table view for it.
 */
using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel.Layout
{
    /// <summary>
    /// A table layout.
    /// </summary>
    internal sealed class TableViewModel : LayoutViewModel, ITableViewModel
    {
        internal TableViewModel(IUidRendererState rendererState, DeviceContext deviceContext, UidLayoutContext layoutContext, MenuLayoutViewModelBase parent, TableT table)
            : base(rendererState, deviceContext, layoutContext, parent, table)
        {
        }
    }
}
