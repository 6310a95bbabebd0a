using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Renders a view model's CurrentLayout (its child view models in order; a row or column
	/// break is given as RenderableTypes.RowBreak or RenderableTypes.ColumnBreak) through the
	/// views factory. A child that was rendered before keeps its view; views of children no longer
	/// in the layout are removed and disposed.
	/// </summary>
	public abstract class LayoutUpdateHandlerBase
	{
		public sealed class RenderedItem
		{
			public object View { get; set; }
			public object ViewModel { get; set; }
		}

		private readonly object _currentLayout;
		private readonly IEnumerable<RenderedItem> _previousItems;
		protected readonly ViewsFactory ViewsFactory;

		protected LayoutUpdateHandlerBase(object currentLayout, ViewsFactory viewsFactory, IEnumerable<RenderedItem> previousItems)
		{
			_currentLayout = currentLayout;
			ViewsFactory = viewsFactory;
			_previousItems = previousItems ?? new RenderedItem[0];
		}

		/// <summary>
		/// Puts the views of the current layout in place and returns them as the new rendered set.
		/// </summary>
		public virtual IEnumerable<RenderedItem> Execute()
		{
			var removed = _previousItems.ToList();
			var rendered = new List<RenderedItem>();
			foreach (var viewModel in (_currentLayout as IEnumerable) ?? new object[0])
			{
				var kept = removed.FirstOrDefault(r => ReferenceEquals(r.ViewModel, viewModel));
				if (kept != null)
				{
					removed.Remove(kept);
					rendered.Add(kept);
					continue;
				}
				var view = CreateView(viewModel);
				if (view != null)
					rendered.Add(new RenderedItem { View = view, ViewModel = viewModel });
			}
			ClearItems();
			foreach (var item in rendered)
				AddItem(item);
			foreach (var item in removed)
				DisposeItem(item);
			return rendered;
		}

		protected abstract void ClearItems();

		protected abstract void AddItem(RenderedItem item);

		protected virtual void DisposeItem(RenderedItem item)
		{
			(item.View as IDisposable)?.Dispose();
		}

		/// <summary>
		/// The view the factory makes for a child view model; null for an unknown child.
		/// </summary>
		protected virtual object CreateView(object viewModel)
		{
			if (viewModel is RenderableTypes)
			{
				var type = (RenderableTypes)viewModel;
				if (type == RenderableTypes.RowBreak) return new UidBreak { Type = BreakType.RowBreak };
				if (type == RenderableTypes.ColumnBreak) return new UidBreak { Type = BreakType.ColumnBreak };
				return null;
			}
			switch (viewModel)
			{
				case IInLayoutMenuViewModel menu: return ViewsFactory.CreateInLayoutMenuView(menu);
				case IPageViewModel page: return ViewsFactory.CreateUidPageView(page);
				case ITableViewModel table: return ViewsFactory.CreateUidTableView(table);
				case IMenuLayoutViewModel group: return ViewsFactory.CreateUidGroupView(group);
				case IChartViewModel chart: return ViewsFactory.CreateUidChartView(chart);
				case IGraphViewModel graph: return ViewsFactory.CreateUidGraphView(graph);
				case IGridViewModel grid: return ViewsFactory.CreateUidGridView(grid);
				case IParameterViewModelBase parameter: return ViewsFactory.CreateUidParameterView(parameter);
				case IImageViewModel image: return ViewsFactory.CreateUidImageView(image);
				case ITextViewModel text: return ViewsFactory.CreateUidTextView(text);
				case IPluginViewModel plugin: return ViewsFactory.CreateUidPluginView(plugin);
				case IActionViewModel action: return ViewsFactory.CreateUidActionView(action);
				case IWindowButtonViewModel windowButton: return ViewsFactory.CreateUidWindowButtonView(windowButton);
				case IUipActionAreaViewModel actionArea: return ViewsFactory.CreateUidActionAreaView(actionArea);
				case IPendingActionViewModel pendingAction: return ViewsFactory.CreatePendingActionView(pendingAction);
				default: return null;
			}
		}
	}
}
