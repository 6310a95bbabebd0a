using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Charts
{
	/// <summary>
	/// A graph: its label over its waveforms, each shown as the data grid WaveformGridSelector
	/// picks for its waveform type (templates in Generic.xaml).
	/// </summary>
	public class GraphView : GroupBox
	{
		public GraphView(IGraphViewModel viewModel)
		{
			SetResourceReference(StyleProperty, typeof(GroupBox));
			DataContext = viewModel;
			Resources.MergedDictionaries.Add(ViewResources.Generic);
			var header = new TextBlock { FontWeight = FontWeights.SemiBold };
			header.SetBinding(TextBlock.TextProperty, "Label");
			Header = header;
			var waveforms = new ItemsControl { ItemTemplate = (DataTemplate)ViewResources.Generic["GraphWaveformTemplate"] };
			waveforms.SetBinding(ItemsControl.ItemsSourceProperty, "Waveforms");
			Content = waveforms;
		}
	}
}
