namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A waveform of a graph.
    /// </summary>
    public interface IWaveformViewModel : IViewModelBase
    {
    }
}
