/*
 * Fills a UidPanel2 from the view model's CurrentLayout through the base Execute, which reuses
 * views of unchanged children and returns the new rendered set, with the panel's layouting
 * suppressed while its children are cleared and re-added.
 */
using System.Collections.Generic;
using System.Windows;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Renders a layout into a content-sized UidPanel2, giving each view its size class on
	/// UidPanel2's own attached properties.
	/// </summary>
	public class LayoutUpdateHandler2 : LayoutUpdateHandlerBase
	{
		private readonly UidPanel2 _panel;
		private readonly IMenuLayoutViewModel _viewModel;

		public LayoutUpdateHandler2(UidPanel2 panel, IMenuLayoutViewModel viewModel, IEnumerable<RenderedItem> previousItems)
			: base(viewModel.CurrentLayout, viewModel.ViewsFactory, previousItems)
		{
			_panel = panel;
			_viewModel = viewModel;
		}

		public override IEnumerable<RenderedItem> Execute()
		{
			using (_panel.SuppressLayouting())
			{
				return base.Execute();
			}
		}

		protected override void ClearItems()
		{
			_panel.Children.Clear();
		}

		protected override void AddItem(RenderedItem item)
		{
			var view = (UIElement)item.View;
			_panel.Children.Add(view);
			// The size classes come from LayoutUpdateHandler, so the same view model gets the same
			// size in either panel kind.
			UidPanel2.SetUidWidth(view, LayoutUpdateHandler.UidWidthOf(item.ViewModel));
			UidPanel2.SetUidHeight(view, LayoutUpdateHandler.UidHeightOf(item.ViewModel));
		}

		protected override void DisposeItem(RenderedItem item)
		{
			// Views and view models of dropped children go to the view model's DisposeObject
			// rather than the base handler's IDisposable check.
			_viewModel.DisposeObject(item.View);
			_viewModel.DisposeObject(item.ViewModel);
		}
	}
}
