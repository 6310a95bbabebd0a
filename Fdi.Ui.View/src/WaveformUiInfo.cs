/*
 * Holds one waveform's chart state: a ChartDirector axis, a key-points layer, an untyped data
 * series and a brush; only setting Color raises PropertyChanged, so bindings see brush changes but
 * not changes to the other properties.
 */
using System.Windows.Media;
using System.ComponentModel;

namespace Fdi.Ui.View
{
    internal class WaveformUiInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ChartDirector.Axis YAxis { get; set; }
        public ChartDirector.Layer KeyPointsSeries { get; set; }
        public object DataSeries { get; set; }

        private SolidColorBrush _colorBrush;

        public SolidColorBrush Color
        {
            get
            {
                return _colorBrush;
            }
            set
            {
                _colorBrush = value;
                // The string must match the property name exactly, or bound listeners will not
                // refresh.
                OnPropertyChanged("Color");
            }
        }

        private void OnPropertyChanged(string name)
        {
            // With no subscribers the event is null, so the check skips raising it.
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
