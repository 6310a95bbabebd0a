using System;
using System.Collections.Generic;
using System.Globalization;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A chart: ChartUpdated when its sources change, ChartRefreshed (on any thread) when it takes a point of their values.
    /// </summary>
    public interface IChartViewModel : IViewModelBase, IDisposable
    {
        ChartTypeT Type { get; }

        CultureInfo CurrentCulture { get; }

        SizeT Height { get; }

        IEnumerable<IChartSourceViewModel> Sources { get; }

        event EventHandler ChartUpdated;

        event EventHandler ChartRefreshed;
    }
}
