/*
 * Follows one device node for a chart. The constructor registers the node with the data item
 * store. The store's callback is posted to the dispatcher, where the item is looked up and
 * subscribed. Every value after that becomes a double, raises PropertyChanged for Value and calls
 * the refresh action the owner passed in. Dispose detaches the handler and releases the
 * registration.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Threading;

    using Fdi.Ui.Presentation;

    using uFDI.Infrastructure.Datatypes;

    /// <summary>
    /// A chart's value from one device node; each new value is reported to the chart.
    /// </summary>
    internal sealed class ChartParameterViewModel : IChartParameterViewModel, INotifyPropertyChanged, IDisposable
    {
        private readonly DeviceContext _deviceContext;
        private readonly Action _refreshed;
        /// <summary>
        /// This is null when no node path is given; then nothing is registered and Value stays NaN.
        /// </summary>
        private readonly uint? _clientHandle;
        private DataItem _dataItem;
        private bool _disposed;

        internal ChartParameterViewModel(IUidRendererState rendererState, DeviceContext deviceContext, string nodePath, Action refreshed)
        {
            _deviceContext = deviceContext;
            _refreshed = refreshed;
            NodePath = nodePath;
            // NaN marks that no value has arrived yet.
            Value = double.NaN;
            if (!string.IsNullOrEmpty(nodePath))
            {
                _clientHandle = deviceContext.DataItemStore.AddDataItem(nodePath, statusCode => rendererState.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)DataItemAdded));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public double Value { get; private set; }

        public string NodePath { get; private set; }

        public bool IsVisible
        {
            get { return true; }
        }

        public ChangeState ChangeState
        {
            get { return ChangeState.Value; }
        }

        public string DisplayFormat
        {
            get { return null; }
        }

        public void Dispose()
        {
            _disposed = true;
            if (_dataItem != null)
            {
                _dataItem.DataUpdated -= OnDataUpdated;
            }
            if (_clientHandle.HasValue)
            {
                _deviceContext.DataItemStore.RemoveDataItem(_clientHandle.Value, statusCode => { });
            }
        }

        private void DataItemAdded()
        {
            // The registration callback can run after Dispose. The flag stops a late lookup and
            // subscription once the registration has been released.
            _dataItem = _disposed ? null : _deviceContext.DataItemStore[NodePath];
            if (_dataItem != null)
            {
                _dataItem.DataUpdated += OnDataUpdated;
                Update(_dataItem.Value);
            }
        }

        private void OnDataUpdated(object sender, DataUpdateEventArgs args)
        {
            Update(args.Value);
        }

        private void Update(DataValue value)
        {
            // Missing values, values that are not IConvertible, and strings all become NaN.
            // Strings are excluded because they are IConvertible but need not parse as numbers.
            // For example, an int 42 becomes 42.0.
            var number = value != null ? value.Value as IConvertible : null;
            Value = number != null && !(number is string) ? number.ToDouble(CultureInfo.InvariantCulture) : double.NaN;
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs("Value"));
            }
            // This runs on every update, including the first value after registration.
            // ChartViewModel passes either an empty action or its own refresh.
            _refreshed();
        }
    }
}
