using System.Windows.Media;

namespace Fdi.Ui.View.GaugeControl
{
    /// <summary>
    /// A coloured band of the scale; it runs from the previous band's limit (or the scale minimum)
    /// up to its own limit.
    /// </summary>
    public class BandRange
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public double Limit { get; set; }
    }
}
