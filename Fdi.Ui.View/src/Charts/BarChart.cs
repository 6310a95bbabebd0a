/*
 * Shows each series as one bottom-aligned bar with its value written under it. Rebuild creates one
 * column per legend entry, in Series order. Draw sets each bar's height from the value's place
 * within its range and writes the value in the view model's culture.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Charts
{
	/// <summary>
	/// Bar and amplitude charts: one bar per parameter, its height the value within its axis range,
	/// with the value under it.
	/// </summary>
	public class BarChart : ChartViewBase
	{
		private const double BarAreaHeight = 150;
		private readonly StackPanel _bars = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
		private readonly List<CustomTuple<Rectangle, TextBlock>> _barViews = new List<CustomTuple<Rectangle, TextBlock>>();

		public BarChart(IChartViewModel viewModel)
			: base(viewModel)
		{
		}

		protected override FrameworkElement DrawingArea
		{
			get { return _bars; }
		}

		protected override void Rebuild(IList<ChartSeriesDataItem> legendItems)
		{
			_bars.Children.Clear();
			_barViews.Clear();
			foreach (var item in legendItems)
			{
				var bar = new Rectangle { Fill = item.Color, Width = 30, VerticalAlignment = VerticalAlignment.Bottom, ToolTip = item.Label };
				var value = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
				var column = new StackPanel { Margin = new Thickness(4, 0, 4, 0) };
				// A fixed-height border holding a bottom-aligned bar makes every bar grow upward
				// from a common baseline.
				column.Children.Add(new Border { Height = BarAreaHeight, Child = bar });
				column.Children.Add(value);
				_bars.Children.Add(column);
				_barViews.Add(new CustomTuple<Rectangle, TextBlock>(bar, value));
			}
		}

		protected override void Draw()
		{
			for (int i = 0; i < _barViews.Count && i < Series.Count; i++)
			{
				var value = Series[i].Item2.Value;
				double minimum, maximum;
				// With no valid axis range the range runs from min(0, value) to value: 40 gives
				// 0–40, a full bar, and -5 gives -5 to -4, an empty bar.
				GetRange(Series[i].Item1, new[] { value }, out minimum, out maximum);
				var ratio = (value - minimum) / (maximum - minimum);
				// GetRange keeps maximum above minimum, so the ratio is NaN only for a NaN value;
				// other ratios are clamped, so 120 on a 0–100 axis draws 150.
				_barViews[i].Item1.Height = double.IsNaN(ratio) ? 0 : BarAreaHeight * System.Math.Min(1, System.Math.Max(0, ratio));
				_barViews[i].Item2.Text = value.ToString(ViewModel.CurrentCulture);
			}
		}
	}
}
