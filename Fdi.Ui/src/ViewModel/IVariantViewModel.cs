namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A typed value of a method request or response.
    /// </summary>
    public interface IVariantViewModel : IViewModelBase
    {
        object ItemValue { get; }
    }
}
