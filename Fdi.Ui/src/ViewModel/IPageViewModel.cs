namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A page of a tabbed window.
    /// </summary>
    public interface IPageViewModel : IMenuLayoutViewModel
    {
    }
}
