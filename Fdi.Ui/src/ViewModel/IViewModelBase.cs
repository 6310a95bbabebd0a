namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// Base of every view model: the label and help text the views show.
    /// </summary>
    public interface IViewModelBase
    {
        string Label { get; }

        string Help { get; }
    }
}
