namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A text item of a layout.
    /// </summary>
    public interface ITextViewModel : IViewModelBase
    {
    }
}
