namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A graph of waveforms.
    /// </summary>
    public interface IGraphViewModel : IViewModelBase
    {
    }
}
