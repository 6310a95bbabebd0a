using System;
using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;
using DataModel = uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Root visual of the Layout Item Window.
	/// </summary>
	internal class SingleLayoutItemWindowView : ScrollViewer, IDisposable
	{
		private readonly ISingleLayoutItemWindowViewModel _viewModel;
		private readonly FrameworkElement _singleLayoutItemView;
		private readonly UidPanel _uidPanel;
		private EventHandler _layoutUpdatedEventHandler;
		private bool _disposed;

		public SingleLayoutItemWindowView(ISingleLayoutItemWindowViewModel viewModel)
		{
			_viewModel = viewModel;
			SetResourceReference(StyleProperty, typeof(ScrollViewer));

			// Auto on both axes lets OnScrollChanged react when a scrollbar appears or disappears.
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;

			var settings = viewModel.LayoutSettings;

			// The padding is required otherwise items in the first group and column of the first row are "chopped" by the scrolling area.
			Padding = new Thickness(0, _viewModel.LayoutSettings.GapBetweenColumnItems, 0, 0);

			DataContext = viewModel;
			SetBinding(IsEnabledProperty, "IsEnabled");
			// Column width leaves room for every nesting level of group frame, because this window
			// is the outermost container; e.g. minimum 200 plus 10 per level times 3 levels gives
			// 230.
			_uidPanel = new UidPanel(settings)
			{
				ColumnWidth = settings.MinimumColumnWidth + (settings.HorizontalSpaceOfGroupFrame*settings.MaximumGroupNesting),
				ShowGutterOnEdges = true,    // show the gutter on the right hand side of the Roles menu
			};

			_uidPanel.HorizontalAlignment = settings.CanvasAlignment;
			Content = _uidPanel;
			ClipToBounds = true;

			// Children and their sizes are added while layout is suppressed so the panel measures
			// once with complete size data.
			using (_uidPanel.SuppressLayouting())
			{
				_singleLayoutItemView = _viewModel.CreateLayoutItemView();
				if (_singleLayoutItemView == null)
				{
					viewModel.Trace(uFDI.Infrastructure.Frame.TraceEventTypes.Error, "Failed to create view for menu item "+_viewModel.NodePath);
					// On failure the constructor returns before subscribing, so no layout updates
					// arrive and Dispose skips the unsubscribe.
					return;
				}
				else
				{
					_uidPanel.Children.Add(_singleLayoutItemView);
					SetUidSizes(_singleLayoutItemView, _viewModel.LayoutItem);
				}
			}

			// We have to hold onto the delegate since the underlying event is a WeakEvent -- i.e. by design this
			// event handler will not prevent the layout view model from being garbabe collected even though it
			// is still subscribed to the event.
			_layoutUpdatedEventHandler = (sender, args) => ProcessLayoutUpdate();
			viewModel.LayoutUpdated += _layoutUpdatedEventHandler;
		}

		public void Dispose()
		{
			if (_disposed) return; 

			if (_layoutUpdatedEventHandler != null)
			{
				_viewModel.LayoutUpdated -= _layoutUpdatedEventHandler;
				_layoutUpdatedEventHandler = null;
			}

			// Marked disposed only after unsubscribing; a second call returns at once.
			_disposed = true;

			_uidPanel.Children.Clear();
		}

		protected override void OnScrollChanged(ScrollChangedEventArgs e)
		{
			base.OnScrollChanged(e);

			// Width values include this change so the check sees the widths after the scrollbar
			// toggled.
			var extent = e.ExtentWidth + e.ExtentWidthChange;
			var viewport = e.ViewportWidth + e.ViewportWidthChange;

			// Unbelievably, you can't access the panel's desired size until it is layed out, so this is one way
			// of redoing the layout if things change, notably when the scrollbar appears/disappears:
			if (_viewModel.LayoutSettings.CanvasAlignment == HorizontalAlignment.Stretch)
			{
				// xaml say canvas alignment is stretched, so do a new layout. 
				// This then retriggers a call to MeasureOverride/ArrangeOverride to reposition the items, 
				// which we may not have wanted to do if this was a resizing caused by the window being scay'd bigger/smaller.
				_uidPanel.InvalidateMeasure();	// causes re-layout
			}
		}

		private void ProcessLayoutUpdate()
		{
			using (_uidPanel.SuppressLayouting())
			{
				// Only sizes are reapplied; the same child view is kept across layout updates.
				SetUidSizes(_singleLayoutItemView, _viewModel.LayoutItem);
			}
		}

		private static void SetUidSizes(UIElement view, object newLayoutItem)
		{
			if (newLayoutItem is DataModel.ImageT)
			{
				DataModel.ImageT imageLayoutItem = (DataModel.ImageT)newLayoutItem;
				// Inline images take the smallest width; other images fall back to the panel
				// default.
				UidPanel.SetUidWidth(view, imageLayoutItem.Inline ? (UidSize?)UidSize.XXX_SMALLL : null);
				UidPanel.SetUidHeight(view, null);
			}
			else if (newLayoutItem is DataModel.ActionT || newLayoutItem is DataModel.PluginT || newLayoutItem is string)
			{
				// Actions, plugins and plain strings always get a fixed narrow width and default
				// height.
				UidPanel.SetUidWidth(view, UidSize.XX_SMALL);
				UidPanel.SetUidHeight(view, null);
			}
			else if (newLayoutItem is DataModel.UiElementSizeableT)
			{
				var sizableLayoutItem = newLayoutItem as DataModel.UiElementSizeableT;
				var parameterLayoutItem = sizableLayoutItem as DataModel.ParameterT;
				
				// Bit enumeration parameters get their height here instead of from the
				// sizeable-element rule; width still comes from that rule.
				if (parameterLayoutItem != null 
					&& parameterLayoutItem.UITemplate != null
					&& parameterLayoutItem.UITemplate.Item is DataModel.BitEnumerationItemListT)
				{
					// Height for bit enums are only 0.5U if they have a single item and have no label
					if ( ((DataModel.BitEnumerationItemListT)parameterLayoutItem.UITemplate.Item).BitEnumerationItem!=null &&
						((DataModel.BitEnumerationItemListT)parameterLayoutItem.UITemplate.Item).BitEnumerationItem.Length == 1 && !parameterLayoutItem.DisplayLabel)
					{
						UidPanel.SetUidHeight(view, UidSize.XXX_SMALLL);	
					}
					else
					{
						UidPanel.SetUidHeight(view, null);			// use 2 multi-line label height
					}
					UidPanel.SetUidWidth(view, LayoutUpdateHandler.UidWidthForSizeableElement(sizableLayoutItem));
				}
				else
				{
					UidPanel.SetUidWidth(view, LayoutUpdateHandler.UidWidthForSizeableElement(sizableLayoutItem));
					UidPanel.SetUidHeight(view, LayoutUpdateHandler.UidHeightForSizeableElement(sizableLayoutItem));
				}
			}
			else
			{
				// Unknown item types clear both sizes so no value from an earlier layout item
				// remains.
				UidPanel.SetUidWidth(view,null);
				UidPanel.SetUidHeight(view, null);
			}
		}

	}
}
