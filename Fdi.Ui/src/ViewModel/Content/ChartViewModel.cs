/*
 * Builds one source view model per UID source, all sharing a single refresh action. The cycle time
 * decides whether refreshing is driven by a timer or by each new value. The timer and the source
 * view models are owned here and disposed along with the chart.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Threading;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// A chart of its sources' device values. ChartUpdated fires once its sources are set up (through
    /// the dispatcher, so that the view made for it gets it); ChartRefreshed fires on the dispatcher
    /// every CycleTime milliseconds (a point a cycle), on each new value when the cycle time is 0.
    /// </summary>
    internal sealed class ChartViewModel : ViewModelBase, IChartViewModel
    {
        private readonly ChartT _chart;
        private readonly List<IChartSourceViewModel> _sources;
        private readonly Timer _cycle;

        internal ChartViewModel(IUidRendererState rendererState, DeviceContext deviceContext, LayoutViewModelBase parent, ChartT chart)
            : base(rendererState)
        {
            _chart = chart;
            Label = chart.Label;
            Help = chart.Help;
            // A missing list or array gives a chart with no sources.
            var sources = chart.SourceList != null && chart.SourceList.Source != null ? chart.SourceList.Source : new SourceT[0];
            int cycleTime;
            // A missing or non-numeric cycle time leaves 0, so the chart refreshes on each new
            // value. A value of "500" gives a timer that fires every 500 ms.
            int.TryParse(chart.CycleTime, out cycleTime);
            // With a timer, the sources get an empty action, so a value change does not also
            // trigger a refresh. Without a timer, every new value from any source refreshes the
            // chart.
            Action refreshed = cycleTime > 0 ? (Action)(() => { }) : OnRefreshed;
            _sources = sources.Select(source => (IChartSourceViewModel)new ChartSourceViewModel(rendererState, deviceContext, source, refreshed)).ToList();
            // The timer callback runs on a thread-pool thread, so the event is posted to the
            // dispatcher. The first tick comes one full cycle time after construction.
            _cycle = cycleTime > 0 ? new Timer(state => rendererState.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)OnRefreshed), null, cycleTime, cycleTime) : null;
            // The event is posted rather than raised here, so the constructor returns first and
            // handlers attached in the meantime still receive it.
            rendererState.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)OnUpdated);
        }

        public event EventHandler ChartUpdated;

        public event EventHandler ChartRefreshed;

        public ChartTypeT Type
        {
            get { return _chart.Type; }
        }

        public SizeT Height
        {
            get { return _chart.Height; }
        }

        public IEnumerable<IChartSourceViewModel> Sources
        {
            get { return _sources; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_cycle != null)
                {
                    _cycle.Dispose();
                }
                // Each source is a ChartSourceViewModel, whose Dispose releases its node
                // registration.
                _sources.ForEach(source => ((IDisposable)source).Dispose());
            }
            base.Dispose(disposing);
        }

        private void OnUpdated()
        {
            var handler = ChartUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnRefreshed()
        {
            var handler = ChartRefreshed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
