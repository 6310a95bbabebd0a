using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.PendingAction
{
	/// <summary>
	/// A running action: its label and help, the input it currently asks for (its template in
	/// Generic.xaml picked by the request's type) and the buttons that answer or abort it.
	/// </summary>
	public class PendingActionView : ContentControl
	{
		public PendingActionView(IPendingActionViewModel viewModel)
		{
			DataContext = viewModel;
			Resources.MergedDictionaries.Add(ViewResources.Generic);
			ContentTemplate = (DataTemplate)ViewResources.Generic["PendingActionTemplate"];
			Content = viewModel;
			ToolTip = new CustomToolTip { Content = viewModel };
		}
	}
}
