using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews
{
	/// <summary>
	/// Plain text of a layout, shown as a control element to UI Automation.
	/// </summary>
	public class TextView : TextBlock
	{
		public TextView(ITextViewModel viewModel)
		{
			DataContext = viewModel;
			TextWrapping = TextWrapping.Wrap;
			VerticalAlignment = VerticalAlignment.Center;
			Margin = new Thickness(0, 0, 4, 0);
			SetBinding(TextProperty, "Label");
			SetBinding(VisibilityProperty, "Visibility");
		}

		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new CustomTextBlockAutomationPeer(this);
		}
	}
}
