using System;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// Scrollable view of a menu's layout: ScrollViewer, StackPanel, then the layout panel.
	/// </summary>
	public class UidLayoutView : ScrollViewer, IDisposable
	{
		private readonly LayoutPanelHost _host;

		public UidLayoutView(IMenuLayoutViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(ScrollViewer));
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
			DataContext = viewModel;
			_host = new LayoutPanelHost(viewModel);
			_host.Panel.HorizontalAlignment = viewModel.LayoutSettings.CanvasAlignment;
			var stackPanel = new StackPanel();
			stackPanel.Children.Add(_host.Panel);
			Content = stackPanel;
			Loaded += (sender, args) => IsAlreadyRendered = true;
		}

		/// <summary>
		/// True once the view has been shown, so a later layout pass updates the rows in place.
		/// </summary>
		public bool IsAlreadyRendered { get; private set; }

		public void Dispose()
		{
			_host.Dispose();
		}
	}
}
