using System.Windows;
using System.Windows.Controls;

using Fdi.Ui.ViewModel;

namespace Fdi.Ui.View.ContentViews
{
	/// <summary>
	/// A parameter: label, value (a drop-down for an enumeration, else a text box), unit and
	/// status, from the templates in Generic.xaml. The part widths are set by the panel so that
	/// the parts line up across rows.
	/// </summary>
	public class ParameterView : ContentControl
	{
		public static readonly DependencyProperty LabelLengthProperty = DependencyProperty.Register("LabelLength", typeof(double), typeof(ParameterView), new PropertyMetadata(double.NaN));
		public static readonly DependencyProperty UnitLengthProperty = DependencyProperty.Register("UnitLength", typeof(double), typeof(ParameterView), new PropertyMetadata(double.NaN));
		public static readonly DependencyProperty StatusiconLengthProperty = DependencyProperty.Register("StatusiconLength", typeof(double), typeof(ParameterView), new PropertyMetadata(double.NaN));

		public ParameterView(IParameterViewModelBase viewModel)
		{
			DataContext = viewModel;
			Content = viewModel;
			ContentTemplate = (DataTemplate)ViewResources.Generic[viewModel is IEnumerationViewModel ? "EnumerationParameterViewTemplate" : "ParameterViewTemplate"];
			SetBinding(VisibilityProperty, "Visibility");
			SetBinding(IsEnabledProperty, "IsEnabled");
		}

		public double LabelLength
		{
			get { return (double)GetValue(LabelLengthProperty); }
			set { SetValue(LabelLengthProperty, value); }
		}

		public double UnitLength
		{
			get { return (double)GetValue(UnitLengthProperty); }
			set { SetValue(UnitLengthProperty, value); }
		}

		public double StatusiconLength
		{
			get { return (double)GetValue(StatusiconLengthProperty); }
			set { SetValue(StatusiconLengthProperty, value); }
		}
	}
}
