/*
 * Keeps the tree items under a root menu item in step with the root menu view model's
 * CurrentLayout. The base Execute reuses earlier items, and these overrides clear and refill the
 * item list and build views only for menu item view models.
 */
using System.Collections.Generic;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Renders a root menu's items as the sub-items of its tree item.
	/// </summary>
	public class RootMenuUpdateHandler : LayoutUpdateHandlerBase
	{
		private readonly RootMenuItemView _view;

		public RootMenuUpdateHandler(RootMenuItemView view, IRootMenuViewModel viewModel, IEnumerable<RenderedItem> previousItems)
			: base(viewModel.CurrentLayout, viewModel.ViewsFactory, previousItems)
		{
			_view = view;
		}

		protected override void ClearItems()
		{
			_view.Items.Clear();
		}

		protected override void AddItem(RenderedItem item)
		{
			_view.Items.Add(item.View);
		}

		protected override object CreateView(object viewModel)
		{
			var menuItem = viewModel as IMenuItemViewModel;
			return menuItem != null ? ViewsFactory.CreateRootMenuItemView(menuItem) : null;
		}
	}
}
