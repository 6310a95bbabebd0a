using System;
using System.Collections.Generic;
using System.Windows.Controls;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// The panel of a layout view (UidPanel2 for a Dynamic layout, else UidPanel), kept in step
	/// with the view model's CurrentLayout, as GroupView does for a group.
	/// </summary>
	internal sealed class LayoutPanelHost : IDisposable
	{
		private readonly IMenuLayoutViewModel _viewModel;
		private readonly UidPanel _uidPanel;
		private readonly UidPanel2 _uidPanel2;
		private IEnumerable<LayoutUpdateHandlerBase.RenderedItem> _renderedItems = new LayoutUpdateHandlerBase.RenderedItem[0];

		public LayoutPanelHost(IMenuLayoutViewModel viewModel)
		{
			_viewModel = viewModel;
			var settings = viewModel.LayoutSettings;
			// Room for every nesting level of group frame, as in the single item window.
			var columnWidth = settings.MinimumColumnWidth + (settings.HorizontalSpaceOfGroupFrame * settings.MaximumGroupNesting);
			if (settings.LayoutType == LayoutType.Dynamic)
				Panel = _uidPanel2 = new UidPanel2(settings) { ColumnWidth2 = columnWidth };
			else
				Panel = _uidPanel = new UidPanel(settings) { ColumnWidth = columnWidth, ShowGutterOnEdges = true };
			_viewModel.LayoutUpdated += OnLayoutUpdated;
			OnLayoutUpdated(this, EventArgs.Empty);
		}

		public Panel Panel { get; }

		private void OnLayoutUpdated(object sender, EventArgs e)
		{
			if (_viewModel.CurrentLayout == null || _renderedItems == null) return;
			_renderedItems = _uidPanel != null
				? new LayoutUpdateHandler(_uidPanel, _viewModel, _renderedItems).Execute()
				: new LayoutUpdateHandler2(_uidPanel2, _viewModel, _renderedItems).Execute();
		}

		public void Dispose()
		{
			if (_renderedItems == null) return;
			_viewModel.LayoutUpdated -= OnLayoutUpdated;
			Panel.Children.Clear();
			foreach (var renderedItem in _renderedItems)
			{
				_viewModel.DisposeObject(renderedItem.View);
				_viewModel.DisposeObject(renderedItem.ViewModel);
			}
			_renderedItems = null;
		}
	}
}
