using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews.Grid
{
	/// <summary>
	/// A grid of values: its label over a read-only data grid of its rows.
	/// </summary>
	public class GridView : GroupBox
	{
		public GridView(IGridViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(GroupBox));
			DataContext = viewModel;
			var header = new TextBlock { FontWeight = FontWeights.SemiBold };
			header.SetBinding(TextBlock.TextProperty, "Label");
			Header = header;
			var rows = new DataGrid { IsReadOnly = true, AutoGenerateColumns = true };
			rows.SetBinding(ItemsControl.ItemsSourceProperty, "Rows");
			Content = rows;
		}
	}
}
