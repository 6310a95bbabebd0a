using System.Windows;

namespace Fdi.Ui.View.GaugeControl
{
    /// <summary>
    /// Gauge type and legend visibility read from the last "GaugeStyle" found, shared by every
    /// gauge of the process; gauges that find no style take these values.
    /// </summary>
    public static class GetGaugeType
    {
        public static GaugeType GaugeType { get; set; }
        public static Visibility LegendVisibility { get; set; }
    }
}
