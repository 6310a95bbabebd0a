/*
 * Shows a table view model as a group box whose semibold header binds to its Label. Its body is a
 * LayoutPanelHost's panel, rendered from the view model's layout and re-rendered on each layout
 * update. Dispose unhooks the host and hands its rendered views and view models back for disposal.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews.Table
{
	/// <summary>
	/// A table layout: its label as header over the layout panel of its rows.
	/// </summary>
	public class TableView : GroupBox, IDisposable
	{
		private readonly LayoutPanelHost _host;

		public TableView(ITableViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(GroupBox));
			DataContext = viewModel;
			var header = new TextBlock { FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis };
			header.SetBinding(TextBlock.TextProperty, "Label");
			var toolTip = new CustomToolTip();
			// The tooltip's content is the whole view model, not one of its properties.
			toolTip.SetBinding(ContentProperty, new Binding() { Source = viewModel });
			ToolTipService.SetToolTip(header, toolTip);
			Header = header;
			SetBinding(VisibilityProperty, "Visibility");
			SetBinding(IsEnabledProperty, "IsEnabled");
			_host = new LayoutPanelHost(viewModel);
			Content = _host.Panel;
		}

		public void Dispose()
		{
			_host.Dispose();
		}
	}
}
