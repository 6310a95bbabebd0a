namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// What changed in a chart parameter: its value or its style.
    /// </summary>
    public enum ChangeState
    {
        Value,
        Style
    }
}
