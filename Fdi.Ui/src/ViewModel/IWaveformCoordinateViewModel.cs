namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A key point of a waveform.
    /// </summary>
    public interface IWaveformCoordinateViewModel
    {
    }
}
