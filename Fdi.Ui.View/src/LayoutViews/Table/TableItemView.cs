using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews.Table
{
	/// <summary>
	/// A table cell for any view model: its label, with label and help as tooltip.
	/// </summary>
	public class TableItemView : ContentControl
	{
		public TableItemView(IViewModelBase viewModel)
		{
			DataContext = viewModel;
			var text = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center };
			text.SetBinding(TextBlock.TextProperty, "Label");
			var toolTip = new CustomToolTip();
			toolTip.SetBinding(ContentProperty, new Binding() { Source = viewModel });
			ToolTip = toolTip;
			Content = text;
		}
	}
}
