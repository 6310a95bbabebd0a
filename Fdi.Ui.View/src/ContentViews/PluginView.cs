/*
 * Builds a button bound to a plug-in view model, with a 16x16 icon before the trimmed label and
 * the model itself as the tooltip content. A click runs the bound launch command.
 */
using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.View.Controls;
using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews
{
	/// <summary>
	/// Button with the plug-in's icon and label that launches the plug-in.
	/// </summary>
	public class PluginView : Button
	{
		public PluginView(IPluginViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(Button));
			DataContext = viewModel;
			var icon = new Image { Width = 16, Height = 16, Margin = new Thickness(0, 0, 4, 0) };
			icon.SetBinding(Image.SourceProperty, "PluginIcon");
			var label = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
			label.SetBinding(TextBlock.TextProperty, "Label");
			var content = new StackPanel { Orientation = Orientation.Horizontal };
			content.Children.Add(icon);
			content.Children.Add(label);
			Content = content;
			ToolTip = new CustomToolTip { Content = viewModel };
			// A bound command also disables the button while its CanExecute is false, in addition
			// to the IsEnabled binding.
			SetBinding(CommandProperty, "LaunchUipCommand");
			SetBinding(VisibilityProperty, "Visibility");
			SetBinding(IsEnabledProperty, "IsEnabled");
		}
	}
}
