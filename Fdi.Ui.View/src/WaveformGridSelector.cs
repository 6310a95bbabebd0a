/*
 * Picks the waveform data-grid template for a CustomTuple item built by WaveformToTupleConverter,
 * keyed by its WaveformType: XY and YT share one template. Other items, unknown types, or a
 * container that is not a FrameworkElement give null.
 */
using Fdi.Ui.ViewModel;
using System.Windows.Controls;
using System.Windows;
using Fdi.Ui;

namespace Fdi.Ui.View
{
    class WaveformGridSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;
            if (element == null)
            {
                return null;
            }

            var wrapper = item as CustomTuple<IWaveformViewModel, WaveformType>;
            if (wrapper != null)
            {
                switch (wrapper.Item2)
                {
                    case WaveformType.XY:
                    case WaveformType.YT:
                        // FindResource searches upward from the container and throws if the key is
                        // missing, so all three keys must be reachable from there.
                        return element.FindResource("XYOrYTWaveformDataGrid") as DataTemplate;
                    case WaveformType.Horizontal:
                        return element.FindResource("HorizontalWaveformDataGrid") as DataTemplate;
                    case WaveformType.Vertical:
                        return element.FindResource("VerticalWaveformDataGrid") as DataTemplate;
                    default:
                        return null;
                }
            }

            return null;
        }
    }
}
