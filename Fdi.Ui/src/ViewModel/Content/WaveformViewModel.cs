/*
 * Turns one graph waveform into points: a data point list is parsed from space-separated numbers,
 * and any other item gives a horizontal waveform with no points.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;

    using Fdi.Ui.Presentation;

    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// One waveform of a graph: its points from the data point list (x and y values, or y values
    /// over their index), or its limit lines as horizontal lines.
    /// </summary>
    internal sealed class WaveformViewModel : ViewModelBase, IWaveformViewModel
    {
        internal WaveformViewModel(IUidRendererState rendererState, WaveformT waveform)
            : base(rendererState)
        {
            Label = waveform.Label;
            Help = waveform.Help;
            var dataPoints = waveform.Item as WaveformTDataPointList;
            if (dataPoints != null)
            {
                var y = Values(dataPoints.YValues);
                var x = Values(dataPoints.XValues);
                // Any X value makes the waveform XY; with no X values it is YT.
                WaveformType = x.Length > 0 ? WaveformType.XY : WaveformType.YT;
                // The points follow the Y list, and an index with no X value takes the index as X:
                // Y "5 7 9" with X "1 2" gives (1,5), (2,7), (2,9).
                Points = y.Select((value, index) => new Point(x.Length > index ? x[index] : index, value)).ToList();
            }
            else
            {
                WaveformType = WaveformType.Horizontal;
                Points = new List<Point>();
            }
        }

        public WaveformType WaveformType { get; private set; }

        public IList<Point> Points { get; private set; }

        private static double[] Values(string tokens)
        {
            // Parsed with the invariant culture, so "1.5" reads the same in any UI culture; null
            // gives no values.
            return (tokens ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(token => double.Parse(token, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
