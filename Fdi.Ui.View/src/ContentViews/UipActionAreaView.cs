using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews
{
	/// <summary>
	/// Action area of a UIP: a row of buttons, one per action, each running its command.
	/// </summary>
	public class UipActionAreaView : ItemsControl
	{
		public UipActionAreaView(IUipActionAreaViewModel viewModel)
		{
			DataContext = viewModel;
			HorizontalAlignment = HorizontalAlignment.Right;
			ItemsPanel = (ItemsPanelTemplate)ViewResources.Generic["HorizontalItemsPanel"];
			ItemTemplate = (DataTemplate)ViewResources.Generic["UipActionButtonTemplate"];
			SetBinding(ItemsSourceProperty, "Actions");
		}
	}
}
