namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A link that opens a UIP.
    /// </summary>
    public interface IPluginViewModel : IViewModelBase
    {
    }
}
