/*
 * Builds a button bound to an action view model: the label, tooltip, visibility and enabled state
 * come from the model, and a click runs Execute.
 */
using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews
{
	/// <summary>
	/// Button with the action's label that runs the action.
	/// </summary>
	public class ActionButtonView : Button
	{
		public ActionButtonView(IActionViewModel viewModel)
		{
			// A resource reference keyed by the Button type applies the Button style and follows
			// it if the style is swapped at run time.
			SetResourceReference(StyleProperty, typeof(Button));
			DataContext = viewModel;
			var label = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
			label.SetBinding(TextBlock.TextProperty, "Label");
			Content = label;
			ToolTip = new CustomToolTip { Content = viewModel };
			Click += (sender, args) => viewModel.Execute();
			SetBinding(VisibilityProperty, "Visibility");
			SetBinding(IsEnabledProperty, "IsEnabled");
		}
	}
}
