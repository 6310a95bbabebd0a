/*
 * Multi-binding converter that shows the key-points area only when the first value is an
 * IWaveformViewModel and the second is a non-empty sequence of IWaveformCoordinateViewModel; any
 * other input collapses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Fdi.Ui.ViewModel;
using System.Windows;

namespace Fdi.Ui.View
{
    class KeyPointsVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(values == null || values.Count() != 2)
            {
                return Visibility.Collapsed;
            }

            IWaveformViewModel vm = values[0] as IWaveformViewModel;
            IEnumerable<IWaveformCoordinateViewModel> wrappers = values[1] as IEnumerable<IWaveformCoordinateViewModel>;
            // For example, a valid waveform with an empty coordinate list gives Collapsed.
            if(vm == null || wrappers == null || !wrappers.Any())
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws, so the binding must be one-way.
            throw new NotSupportedException();
        }
    }
}
