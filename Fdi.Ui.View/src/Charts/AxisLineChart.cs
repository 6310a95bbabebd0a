/*
 * Draws each chart series as a polyline of its recent values. Each Draw appends one value per line
 * and keeps at most 100, so a full line scrolls left. Rebuild, run when the series change, drops
 * all history. Plot also reruns when the canvas is resized.
 */
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Charts
{
	/// <summary>
	/// Waterfall, trending and orbit charts: each parameter is a line through its last values (one
	/// each time the chart takes a point), oldest on the left, scaled to its axis range; the time
	/// axis is titled from the resources.
	/// </summary>
	public class AxisLineChart : ChartViewBase
	{
		private const int MaximumPointCount = 100;
		/// <summary>
		/// Clipping keeps points that fall outside the axis range from being drawn past the canvas.
		/// </summary>
		private readonly Canvas _canvas = new Canvas { Height = 150, MinWidth = 200, ClipToBounds = true, Background = Brushes.Transparent };
		private readonly StackPanel _drawingArea = new StackPanel();
		private readonly List<CustomTuple<Polyline, List<double>>> _lines = new List<CustomTuple<Polyline, List<double>>>();

		/// <summary>
		/// The base constructor already calls DrawingArea, Rebuild and Draw, so the fields they use
		/// must be set by initializers and not in this body.
		/// </summary>
		public AxisLineChart(IChartViewModel viewModel, ResourceManager resourceManager)
			: base(viewModel)
		{
			// The x step depends on the width, so the points are recomputed on every resize.
			_canvas.SizeChanged += (sender, args) => Plot();
			var timeAxis = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
			if (resourceManager != null)
				timeAxis.Text = resourceManager.GetString("RES_TIME", viewModel.CurrentCulture);
			_drawingArea.Children.Add(new Border { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Child = _canvas });
			_drawingArea.Children.Add(timeAxis);
		}

		protected override FrameworkElement DrawingArea
		{
			get { return _drawingArea; }
		}

		protected override void Rebuild(IList<ChartSeriesDataItem> legendItems)
		{
			_canvas.Children.Clear();
			_lines.Clear();
			foreach (var item in legendItems)
			{
				var line = new Polyline { Stroke = item.Color, StrokeThickness = 1.5, ToolTip = item.Label };
				_canvas.Children.Add(line);
				_lines.Add(new CustomTuple<Polyline, List<double>>(line, new List<double>()));
			}
		}

		protected override void Draw()
		{
			for (int i = 0; i < _lines.Count && i < Series.Count; i++)
			{
				var values = _lines[i].Item2;
				values.Add(Series[i].Item2.Value);
				if (values.Count > MaximumPointCount) values.RemoveAt(0);
			}
			Plot();
		}

		private void Plot()
		{
			// Before the first layout ActualWidth is 0, so MinWidth is used instead.
			var width = _canvas.ActualWidth > 0 ? _canvas.ActualWidth : _canvas.MinWidth;
			for (int i = 0; i < _lines.Count && i < Series.Count; i++)
			{
				var values = _lines[i].Item2;
				double minimum, maximum;
				GetRange(Series[i].Item1, values, out minimum, out maximum);
				// With a width of 200 the step is about 2.02, so index 99 lands at x 200; a
				// shorter history fills only the left part.
				var step = width / (MaximumPointCount - 1);
				_lines[i].Item1.Points = new PointCollection(LinePoints.Of(values, step, _canvas.Height, minimum, maximum));
			}
		}
	}
}
