namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A numeric parameter.
    /// </summary>
    public interface INumericParameterViewModel : IParameterViewModelBase
    {
    }
}
