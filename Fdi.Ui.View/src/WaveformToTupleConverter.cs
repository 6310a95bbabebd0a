/*
 * Multi-binding converter that pairs a waveform view model with a WaveformType into the
 * CustomTuple that WaveformGridSelector switches on. It returns null unless there are exactly two
 * values, the first an IWaveformViewModel and the second a boxed WaveformType; ConvertBack is not
 * supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Fdi.Ui.ViewModel;
using Fdi.Ui;

namespace Fdi.Ui.View
{
    class WaveformToTupleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(values == null || values.Count() != 2)
            {
                return null;
            }

            IWaveformViewModel vm = values[0] as IWaveformViewModel;
            WaveformType? type = values[1] as WaveformType?;
            if(vm == null || type == null)
            {
                return null;
            }
            
            return new CustomTuple<IWaveformViewModel, WaveformType>(vm, type.Value);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
