using System.ComponentModel;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// An axis of a chart; Units, Maximum and Minimum raise PropertyChanged.
    /// </summary>
    public interface IAxisViewModel : IViewModelBase, INotifyPropertyChanged
    {
        string Units { get; }

        string AxisLabel { get; }

        double? Maximum { get; }

        double? Minimum { get; }

        bool Linear { get; }
    }
}
