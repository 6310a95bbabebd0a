using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews
{
	/// <summary>
	/// Image of a layout: the animated frame while there is one, else the image. A click runs the
	/// image's link.
	/// </summary>
	public class ImageView : Image
	{
		public ImageView(IImageViewModel viewModel)
		{
			DataContext = viewModel;
			Stretch = Stretch.None;
			Source = viewModel.AnimatedImageSource ?? viewModel.ImageSource;
			var notifier = viewModel as INotifyPropertyChanged;
			if (notifier != null)
				notifier.PropertyChanged += (sender, args) => Source = viewModel.AnimatedImageSource ?? viewModel.ImageSource;
			SetBinding(VisibilityProperty, "Visibility");
			SetBinding(HorizontalAlignmentProperty, "ImageAlignment");
			var click = new MouseBinding { MouseAction = MouseAction.LeftClick };
			BindingOperations.SetBinding(click, InputBinding.CommandProperty, new Binding("ExecuteLinkCommand"));
			InputBindings.Add(click);
		}
	}
}
