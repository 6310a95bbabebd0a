using System;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.LayoutViews
{
	/// <summary>
	/// A page of a tab view: the page's layout panel.
	/// </summary>
	public class PageView : ContentControl, IDisposable
	{
		private readonly LayoutPanelHost _host;

		public PageView(IPageViewModel viewModel)
		{
			DataContext = viewModel;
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
