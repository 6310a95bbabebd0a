namespace Fdi.Ui.View.GaugeControl
{
    /// <summary>
    /// Dial shape: the full gauge sweeps 300 degrees, the half gauge 210.
    /// </summary>
    public enum GaugeType
    {
        FullGauge,
        HalfGauge
    }
}
