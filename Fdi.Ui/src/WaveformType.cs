namespace Fdi.Ui
{
    /// <summary>
    /// How a waveform's points are given and shown.
    /// </summary>
    public enum WaveformType
    {
        XY,
        YT,
        Horizontal,
        Vertical
    }
}
