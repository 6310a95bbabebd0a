using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Control that visually represents a menu item that is located within a Layout.
	/// </summary>
	internal sealed class InLayoutMenuItemView : MenuItem
	{
		private readonly IMenuItemViewModel _viewModel;
		private readonly IInLayoutMenuViewModel _inLayoutMenuItemViewModel;
		private IEnumerable<LayoutUpdateHandlerBase.RenderedItem> _renderedItems;

		public InLayoutMenuItemView(IMenuItemViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof (MenuItem));

			_viewModel = viewModel;
			// Null when the view model is not an in-layout menu; then no layout events are handled
			// and ProcessLayoutUpdate returns early.
			_inLayoutMenuItemViewModel = viewModel as IInLayoutMenuViewModel;
			if (_inLayoutMenuItemViewModel != null)
			{
				// The lambda is not kept, so this subscription cannot be removed and lasts as long
				// as the view model.
				_inLayoutMenuItemViewModel.LayoutUpdated += (sender, args) => ProcessLayoutUpdate();
				_renderedItems = new LayoutUpdateHandlerBase.RenderedItem[0];
			}

			DataContext = viewModel;
			var textBlock = new TextBlock
				{
					VerticalAlignment = VerticalAlignment.Center, 
					TextTrimming = TextTrimming.CharacterEllipsis, 
					TextWrapping = TextWrapping.NoWrap,
                    MaxWidth = 150,     // max width of menu items in the Network Browser.
				};
			textBlock.SetBinding(TextBlock.TextProperty, "Label");

			SetBinding(VisibilityProperty, "Visibility");
			SetBinding(IsEnabledProperty, "IsEnabled");

			Header = textBlock;

			var toolTip = new CustomToolTip();
			toolTip.SetBinding(ContentControl.ContentProperty, new Binding() { Source = viewModel });
			// The tooltip goes on the menu item itself, and ShowOnDisabled keeps it visible while
			// the item is disabled.
			ToolTipService.SetToolTip(this, toolTip);

			SetValue(ToolTipService.ShowOnDisabledProperty, true);
		}

		private void ProcessLayoutUpdate()
		{
			if ((_inLayoutMenuItemViewModel == null) || (_inLayoutMenuItemViewModel.CurrentLayout == null)) return;

			if (_viewModel.MenuItemKind == MenuItemKind.Menu)
			{
				var updateHandler = new InLayoutMenuUpdateHandler(this, _inLayoutMenuItemViewModel, _renderedItems);
				_renderedItems = updateHandler.Execute();
			}
			else
			{
				//
				// Networks and Bundles are the only visible root items, hence no issue here with
				// clear the items of a menu item that contains menu items.
				//
				Items.Clear();
				// Reset to empty so a later change to Menu builds from a clean set.
				_renderedItems = new LayoutUpdateHandlerBase.RenderedItem[0];
			}
		}

		protected override void OnClick()
		{
			// The view model is told first, then the base class raises the Click event and runs
			// any command.
			_viewModel.ItemSelected();
			base.OnClick();
		}

	}

}
