/*
 * Legend entry for one chart parameter, taking its label and help from the parameter's source.
 * When the parameter raises change notifications, an IsVisible change is re-raised as a
 * ValueVisibility change so that bindings recompute. ChartViewBase disposes the entries on every
 * rebuild and on its own Dispose to detach that handler.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.Charts
{
	/// <summary>
	/// Legend entry of one chart parameter: label, help, line colour and font size. Its value is
	/// visible while the parameter is visible and showValue was asked for.
	/// </summary>
	public class ChartSeriesDataItem : INotifyPropertyChanged, IDisposable
	{
		private readonly IChartParameterViewModel _parameter;
		private readonly bool _showValue;

		public ChartSeriesDataItem(IChartSourceViewModel source, IChartParameterViewModel parameter, SolidColorBrush color, bool showValue, double fontSize)
		{
			_parameter = parameter;
			_showValue = showValue;
			Label = source.Label;
			Help = source.Help;
			Color = color;
			FontSize = fontSize;
			var notifier = parameter as INotifyPropertyChanged;
			// A parameter without change notification never updates ValueVisibility after
			// construction.
			if (notifier != null) notifier.PropertyChanged += OnParameterPropertyChanged;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public string Label { get; }
		public string Help { get; }
		public SolidColorBrush Color { get; }
		public double FontSize { get; }

		public Visibility ValueVisibility
		{
			get { return _showValue && _parameter.IsVisible ? Visibility.Visible : Visibility.Collapsed; }
		}

		private void OnParameterPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsVisible")
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ValueVisibility)));
		}

		/// <summary>
		/// Without this, the parameter's event keeps the entry reachable and keeps raising on it.
		/// </summary>
		public void Dispose()
		{
			var notifier = _parameter as INotifyPropertyChanged;
			if (notifier != null) notifier.PropertyChanged -= OnParameterPropertyChanged;
		}
	}
}
