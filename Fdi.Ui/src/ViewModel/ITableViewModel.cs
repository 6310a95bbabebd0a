namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A table layout.
    /// </summary>
    public interface ITableViewModel : IMenuLayoutViewModel
    {
    }
}
