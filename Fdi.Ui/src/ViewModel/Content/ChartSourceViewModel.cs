namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Media;

    using Fdi.Ui.Presentation;

    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// One source of a chart: the value of its node, its line and its vertical axis.
    /// </summary>
    internal sealed class ChartSourceViewModel : ViewModelBase, IChartSourceViewModel
    {
        private readonly SourceT _source;
        private readonly ChartParameterViewModel _parameter;

        internal ChartSourceViewModel(IUidRendererState rendererState, DeviceContext deviceContext, SourceT source, Action refreshed)
            : base(rendererState)
        {
            _source = source;
            Label = source.Label;
            Help = source.Help;
            _parameter = new ChartParameterViewModel(rendererState, deviceContext, source.NodePath, refreshed);
            Parameters = new List<IChartParameterViewModel> { _parameter };
            VerticalAxis = source.VerticalAxis != null ? new AxisViewModel(rendererState, source.VerticalAxis) : null;
        }

        /// <summary>
        /// The name part of the node path (/Block/Name): the views name their drawing objects by it,
        /// and WPF takes no '/' in a name.
        /// </summary>
        public string Name
        {
            get { return _source.NodePath == null ? null : _source.NodePath.Substring(_source.NodePath.LastIndexOf('/') + 1); }
        }

        public bool IsVisible
        {
            get { return !_source.VisibilitySpecified || _source.Visibility; }
        }

        public IList<IChartParameterViewModel> Parameters { get; private set; }

        public LineTypeT? LineType
        {
            get { return _source.LineType; }
        }

        public Color? LineColor
        {
            get { return string.IsNullOrEmpty(_source.LineColor) ? (Color?)null : (Color)ColorConverter.ConvertFromString(_source.LineColor); }
        }

        public IAxisViewModel VerticalAxis { get; private set; }

        public object Tag { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _parameter.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
