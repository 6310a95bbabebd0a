namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A device variable drawn by a chart source.
    /// </summary>
    public interface IChartParameterViewModel
    {
        double Value { get; }

        string NodePath { get; }

        bool IsVisible { get; }

        ChangeState ChangeState { get; }

        string DisplayFormat { get; }
    }
}
