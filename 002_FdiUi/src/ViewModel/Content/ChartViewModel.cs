namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// A chart of its sources' device values; ChartRefreshed fires on each new value.
    /// </summary>
    internal sealed class ChartViewModel : ViewModelBase, IChartViewModel
    {
        private readonly ChartT _chart;
        private readonly List<ChartSourceViewModel> _sources;

        internal ChartViewModel(IUidRendererState rendererState, DeviceContext deviceContext, LayoutViewModelBase parent, ChartT chart)
            : base(rendererState)
        {
            _chart = chart;
            Label = chart.Label;
            Help = chart.Help;
            var sources = chart.SourceList != null && chart.SourceList.Source != null ? chart.SourceList.Source : new SourceT[0];
            _sources = sources.Select(source => new ChartSourceViewModel(rendererState, deviceContext, source, OnRefreshed)).ToList();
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
                _sources.ForEach(source => source.Dispose());
            }
            base.Dispose(disposing);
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
