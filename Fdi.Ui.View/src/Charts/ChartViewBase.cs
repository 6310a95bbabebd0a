using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Charts
{
	/// <summary>
	/// Common part of the line and bar charts: the chart's label, a drawing area and a legend with
	/// one entry per visible parameter. ChartUpdated rebuilds the series, ChartRefreshed (which may
	/// come from another thread) draws their new values.
	/// </summary>
	public abstract class ChartViewBase : ContentControl, IDisposable
	{
		protected readonly IChartViewModel ViewModel;
		private readonly List<ChartSeriesDataItem> _legendItems = new List<ChartSeriesDataItem>();
		private readonly ItemsControl _legend;
		private bool _disposed;

		protected ChartViewBase(IChartViewModel viewModel)
		{
			ViewModel = viewModel;
			DataContext = viewModel;
			Language = System.Windows.Markup.XmlLanguage.GetLanguage(viewModel.CurrentCulture.Name);
			var title = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, FontWeight = FontWeights.SemiBold };
			title.SetBinding(TextBlock.TextProperty, "Label");
			_legend = new ItemsControl { ItemTemplate = (DataTemplate)ViewResources.Generic["LegendItemTemplate"] };
			var panel = new StackPanel();
			panel.Children.Add(title);
			panel.Children.Add(DrawingArea);
			panel.Children.Add(_legend);
			Content = panel;
			viewModel.ChartUpdated += OnChartUpdated;
			viewModel.ChartRefreshed += OnChartRefreshed;
			OnChartUpdated(this, EventArgs.Empty);
		}

		/// <summary>
		/// The visible parameters, each with its source, in the order of the sources.
		/// </summary>
		protected List<CustomTuple<IChartSourceViewModel, IChartParameterViewModel>> Series { get; } = new List<CustomTuple<IChartSourceViewModel, IChartParameterViewModel>>();

		protected abstract FrameworkElement DrawingArea { get; }

		/// <summary>
		/// Starts the drawing over for the current Series; series i has the colour of legend entry i.
		/// </summary>
		protected abstract void Rebuild(IList<ChartSeriesDataItem> legendItems);

		/// <summary>
		/// Draws the current values of the Series.
		/// </summary>
		protected abstract void Draw();

		private void OnChartUpdated(object sender, EventArgs e)
		{
			if (_disposed) return;
			foreach (var item in _legendItems) item.Dispose();
			_legendItems.Clear();
			Series.Clear();
			int colorIndex = 0;
			foreach (var source in ViewModel.Sources?.Where(s => s.IsVisible && s.Parameters != null) ?? Enumerable.Empty<IChartSourceViewModel>())
			{
				foreach (var parameter in source.Parameters.Where(p => p.IsVisible))
				{
					Series.Add(new CustomTuple<IChartSourceViewModel, IChartParameterViewModel>(source, parameter));
					_legendItems.Add(new ChartSeriesDataItem(source, parameter, Palette.GetLineColor(source.LineColor, ref colorIndex), true, FontSize));
				}
			}
			_legend.ItemsSource = null;
			_legend.ItemsSource = _legendItems;
			Rebuild(_legendItems);
			Draw();
		}

		private void OnChartRefreshed(object sender, EventArgs e)
		{
			if (!Dispatcher.CheckAccess())
			{
				Dispatcher.BeginInvoke(new Action(() => OnChartRefreshed(sender, e)));
				return;
			}
			if (!_disposed) Draw();
		}

		/// <summary>
		/// The range a source's values are drawn in: its axis range when it has a valid one, else
		/// the given values' range.
		/// </summary>
		protected static void GetRange(IChartSourceViewModel source, IEnumerable<double> values, out double minimum, out double maximum)
		{
			var axis = source.VerticalAxis;
			if (axis != null && axis.Minimum != null && axis.Maximum != null && axis.Minimum < axis.Maximum)
			{
				minimum = axis.Minimum.Value;
				maximum = axis.Maximum.Value;
				return;
			}
			var list = values.Where(v => !double.IsNaN(v)).ToList();
			minimum = Math.Min(0, list.Count > 0 ? list.Min() : 0);
			maximum = list.Count > 0 ? list.Max() : 1;
			if (maximum <= minimum) maximum = minimum + 1;
		}

		public void Dispose()
		{
			if (_disposed) return;
			_disposed = true;
			ViewModel.ChartUpdated -= OnChartUpdated;
			ViewModel.ChartRefreshed -= OnChartRefreshed;
			foreach (var item in _legendItems) item.Dispose();
			_legendItems.Clear();
			ViewModel.Dispose();
		}
	}
}
