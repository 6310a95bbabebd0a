using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Tree of a root menu: the root's own tree item, expanded, holds its sub-menus.
	/// </summary>
	public class RootMenuView : TreeView
	{
		public RootMenuView(IRootMenuViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(TreeView));
			Items.Add(new RootMenuItemView(viewModel) { IsExpanded = true });
		}
	}
}
