namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// How gauge colours are taken from the EDD.
    /// </summary>
    public enum GaugeColorEddType
    {
        Default
    }
}
