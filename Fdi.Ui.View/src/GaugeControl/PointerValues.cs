namespace Fdi.Ui.View.GaugeControl
{
    /// <summary>
    /// Value a needle points at; NaN leaves the needle at the start of the scale.
    /// </summary>
    public class PointerValues
    {
        public PointerValues(double oldValue, double newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double OldValue { get; }
        public double NewValue { get; set; }
    }
}
