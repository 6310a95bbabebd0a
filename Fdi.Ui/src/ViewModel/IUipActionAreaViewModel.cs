namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// The area that hosts a UIP.
    /// </summary>
    public interface IUipActionAreaViewModel : IViewModelBase
    {
    }
}
