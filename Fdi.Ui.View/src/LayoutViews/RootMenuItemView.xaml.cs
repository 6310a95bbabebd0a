/*
 * A tree item in the root menu tree that shows one menu item view model. When that view model is a
 * root menu view model, the item listens for its layout updates and rebuilds its children through
 * RootMenuUpdateHandler, passing the previously rendered items into each update. For kinds other
 * than Menu it clears its children instead. The header template is chosen from the item's kind and
 * chosen again whenever MenuItemKind changes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Control that visually represents a menu item that is located in the Root Menu Tree.
	/// </summary>
	public partial class RootMenuItemView : TreeViewItem
	{
		private readonly IMenuItemViewModel _viewModel;
		private readonly IRootMenuViewModel _rootMenuViewModel;
		/// <summary>
		/// Items from the last update, handed to the next update handler, which returns the new
		/// set. Starts as an empty array only for root menu view models; otherwise it stays null.
		/// </summary>
		private IEnumerable<LayoutUpdateHandlerBase.RenderedItem> _renderedItems;
		public static readonly DependencyProperty OpenInNewWindowIconImageSourceProperty = DependencyProperty.Register(
				"OpenInNewWindowIconImageSource",
				typeof(ImageSource),
				typeof(RootMenuItemView),
				new UIPropertyMetadata(null));
         public ImageSource OpenInNewWindowIconImageSource
         {
            get { return (ImageSource)GetValue(OpenInNewWindowIconImageSourceProperty); }
            set { SetValue(OpenInNewWindowIconImageSourceProperty, value); }
         }

         public RootMenuItemView(IMenuItemViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(TreeViewItem));

			_viewModel = viewModel;
			// May be null; then no layout or property events are subscribed, Visibility is not
			// bound, and the action template is used.
			_rootMenuViewModel = viewModel as IRootMenuViewModel;
			if (_rootMenuViewModel != null)
			{
				_rootMenuViewModel.LayoutUpdated += (sender, args) => ProcessLayoutUpdate();
				_rootMenuViewModel.PropertyChanged += OnViewModelPropertyChanged;
				_renderedItems = new LayoutUpdateHandlerBase.RenderedItem[0];

				SetBinding(VisibilityProperty, "Visibility");
			}

		    InitializeComponent();

			Header = _viewModel;
			DataContext = _viewModel;
			HeaderTemplate = SelectTemplate();
		}

		private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			if (args.PropertyName == "MenuItemKind")
			{
				HeaderTemplate = SelectTemplate();
			}
		}

		/// <summary>
		/// Window, Menu and MenuSeparator each map to their own template; any other kind, or a view
		/// model that is not a root menu, gets the action template. FindResource throws when a key
		/// is missing, so the as-cast only guards against a resource of the wrong type.
		/// </summary>
		private DataTemplate SelectTemplate()
		{
			if (_rootMenuViewModel != null)
			{
				if (_rootMenuViewModel.MenuItemKind == MenuItemKind.Window)
				{
					return FindResource("DataTemplateForSubMenusOfStyleWindow") as DataTemplate;
				}
				if (_rootMenuViewModel.MenuItemKind == MenuItemKind.Menu)
				{
					return FindResource("DataTemplateForSubMenusOfStyleMenu") as DataTemplate;
				}
				if (_rootMenuViewModel.MenuItemKind == MenuItemKind.MenuSeparator)
				{
					return FindResource("DataTemplateForNonFocusableMenuItems") as DataTemplate;
				}
			}
			return FindResource("DataTemplateForActionTreeViewItem") as DataTemplate;
		}

		private void ProcessLayoutUpdate()
		{
			// This handler is only subscribed when _rootMenuViewModel is non-null, so it needs no
			// null check.
			if (_rootMenuViewModel.CurrentLayout == null) return;

			if (_rootMenuViewModel.MenuItemKind == MenuItemKind.Menu)
			{
				var updateHandler = new RootMenuUpdateHandler(this, _rootMenuViewModel, _renderedItems);
				_renderedItems = updateHandler.Execute();
			}
			else
			{
				//
				// The only items visible in the Root Menu Tree should be Menus or MenuSeparators
				// because menu items can only be visited from within a menu.
				//
				Items.Clear();
				_renderedItems = new LayoutUpdateHandlerBase.RenderedItem[0];
			}
		}

		/// <summary>
		/// The view model is told of the selection before the base class raises the Selected event.
		/// </summary>
		protected override void OnSelected(RoutedEventArgs e)
		{
			_viewModel.ItemSelected();
			base.OnSelected(e);
		}

	}

}
