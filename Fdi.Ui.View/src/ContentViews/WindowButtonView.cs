/*
 * Wraps a styled button in a content control bound to a window-button view model; a click calls
 * OpenWindow and the label trims with an ellipsis.
 */
using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews
{
	/// <summary>
	/// Button with the menu's label that opens the referenced menu in its window.
	/// </summary>
	public class WindowButtonView : ContentControl
	{
		public WindowButtonView(IWindowButtonViewModel viewModel)
		{
			DataContext = viewModel;
			var label = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
			label.SetBinding(TextBlock.TextProperty, "Label");
			var button = new Button { Content = label, ToolTip = new CustomToolTip { Content = viewModel } };
			button.SetResourceReference(StyleProperty, typeof(Button));
			button.Click += (sender, args) => viewModel.OpenWindow();
			Content = button;
			// Visibility and IsEnabled are bound on the wrapper; a disabled wrapper also disables
			// the inner button.
			SetBinding(VisibilityProperty, "Visibility");
			SetBinding(IsEnabledProperty, "IsEnabled");
		}
	}
}
