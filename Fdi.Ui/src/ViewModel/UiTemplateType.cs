namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// The date and time templates of a parameter; TimeValueDate is a TIME_VALUE shown as a date and time.
    /// </summary>
    public enum UiTemplateType
    {
        Date,
        Time,
        DateTime,
        TimeValue,
        TimeValueDate
    }
}
