using System.Collections.Generic;
using System.Windows.Media;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A source of a chart; the view keeps its own drawing object in Tag.
    /// </summary>
    public interface IChartSourceViewModel : IViewModelBase
    {
        string Name { get; }

        bool IsVisible { get; }

        IList<IChartParameterViewModel> Parameters { get; }

        LineTypeT? LineType { get; }

        Color? LineColor { get; }

        IAxisViewModel VerticalAxis { get; }

        object Tag { get; set; }
    }
}
