using System.Windows.Media;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// An image read from a device node; AnimatedImageSource follows the frames of an animated image.
    /// </summary>
    public interface IImageViewModel : IViewModelBase
    {
        ImageSource ImageSource { get; }

        ImageSource AnimatedImageSource { get; }
    }
}
