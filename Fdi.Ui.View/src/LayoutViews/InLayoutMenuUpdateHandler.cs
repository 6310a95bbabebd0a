/*
 * Keeps the sub-menu items of an in-layout menu item in step with its view model's CurrentLayout.
 * The base Execute reuses earlier items, and these overrides clear the item list, re-add every
 * rendered view and build views for menu items only.
 */
using System.Collections.Generic;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Renders an in-layout menu's items as its sub-menu items.
	/// </summary>
	internal class InLayoutMenuUpdateHandler : LayoutUpdateHandlerBase
	{
		private readonly InLayoutMenuItemView _view;

		public InLayoutMenuUpdateHandler(InLayoutMenuItemView view, IInLayoutMenuViewModel viewModel, IEnumerable<RenderedItem> previousItems)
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
			// Any other child, breaks included, yields null and is left out of the rendered set.
			return menuItem != null ? ViewsFactory.CreateInLayoutMenuItemView(menuItem) : null;
		}
	}
}
