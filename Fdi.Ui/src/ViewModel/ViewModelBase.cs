using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Threading;
using Fdi.Ui.Presentation;
using uFDI.Infrastructure.Frame;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// Base of the engine's view models: label and help, the renderer's culture, dispatcher and
    /// localized resources, tracing, layout updates and disposal.
    /// </summary>
    public abstract class ViewModelBase : IViewModelBase, INotifyPropertyChanged, IDisposable
    {
        private readonly IUidRendererState _rendererState;
        private string _label;
        private string _help;

        internal ViewModelBase(IUidRendererState rendererState)
        {
            _rendererState = rendererState;
            _rendererState.IsUiEnabledChanged += OnIsUiEnabledChanged;
        }

        public string Label
        {
            get { return _label; }
            set
            {
                _label = value;
                OnPropertyChanged("Label");
            }
        }

        public string Help
        {
            get { return _help; }
            set
            {
                _help = value;
                OnPropertyChanged("Help");
            }
        }

        public CultureInfo CurrentCulture
        {
            get { return _rendererState.CurrentCulture; }
        }

        /// <summary>
        /// True once the renderer is being torn down; view models then skip their setup.
        /// </summary>
        public bool IsDoomed
        {
            get { return _rendererState.IsDoomed; }
        }

        /// <summary>
        /// Follows the renderer's IsUiEnabled: false while an action runs.
        /// </summary>
        public bool IsEnabled
        {
            get { return _rendererState.IsUiEnabled; }
        }

        /// <summary>
        /// The UI thread that owns this view model.
        /// </summary>
        public Dispatcher OwnerThread
        {
            get { return _rendererState.Dispatcher; }
        }

        public LocalizedResources LocalizedResources
        {
            get { return _rendererState.LocalizedResources; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Traces through the renderer's trace; the message is formatted only when arguments are given.
        /// </summary>
        protected void Trace(TraceEventTypes eventType, string format, params object[] args)
        {
            var trace = _rendererState.Trace;
            if (trace == null)
            {
                return;
            }

            var message = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            trace.TraceEvent(eventType, GetType().Name, message);
        }

        /// <summary>
        /// Applies a new layout object of this item; derived view models take what they show from it.
        /// </summary>
        internal virtual void Update(object updatedLayout)
        {
        }

        public void Dispose()
        {
            _rendererState.IsUiEnabledChanged -= OnIsUiEnabledChanged;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void OnIsUiEnabledChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("IsEnabled");
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
