using System.Collections.Generic;
using System.Windows;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Renders a layout into a fixed-column UidPanel, giving each view its size class.
	/// </summary>
	public class LayoutUpdateHandler : LayoutUpdateHandlerBase
	{
		private readonly UidPanel _panel;
		private readonly IMenuLayoutViewModel _viewModel;

		public LayoutUpdateHandler(UidPanel panel, IMenuLayoutViewModel viewModel, IEnumerable<RenderedItem> previousItems)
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
			UidPanel.SetUidWidth(view, UidWidthOf(item.ViewModel));
			UidPanel.SetUidHeight(view, UidHeightOf(item.ViewModel));
		}

		protected override void DisposeItem(RenderedItem item)
		{
			_viewModel.DisposeObject(item.View);
			_viewModel.DisposeObject(item.ViewModel);
		}

		/// <summary>
		/// The UID size (SizeT) as a size class; both run from XXX_SMALL to XX_LARGE.
		/// </summary>
		public static UidSize? UidWidthForSizeableElement(UiElementSizeableT element)
		{
			return element == null ? (UidSize?)null : (UidSize)(int)element.Width;
		}

		public static UidSize? UidHeightForSizeableElement(UiElementSizeableT element)
		{
			return element == null ? (UidSize?)null : (UidSize)(int)element.Height;
		}

		/// <summary>
		/// Parameters take the size of their UID element; actions, plug-ins and texts are narrow,
		/// as in the single item window; anything else gets the panel's default.
		/// </summary>
		internal static UidSize? UidWidthOf(object viewModel)
		{
			var parameter = viewModel as IParameterViewModelBase;
			if (parameter != null)
				return UidWidthForSizeableElement(parameter.UidParameter);
			if (viewModel is IActionViewModel || viewModel is IPluginViewModel || viewModel is ITextViewModel)
				return UidSize.XX_SMALL;
			return null;
		}

		internal static UidSize? UidHeightOf(object viewModel)
		{
			var parameter = viewModel as IParameterViewModelBase;
			return parameter != null ? UidHeightForSizeableElement(parameter.UidParameter) : null;
		}
	}
}
