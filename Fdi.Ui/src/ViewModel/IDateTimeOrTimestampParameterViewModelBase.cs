namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A date, time or time value parameter: its text is parsed with the format the device gives.
    /// </summary>
    public interface IDateTimeOrTimestampParameterViewModelBase : IParameterViewModelBase
    {
        string FormatString { get; }

        object ParseValue(string text, out bool isTypeMismatch, out bool isOutOfRange);

        void UpdateChangeStateAndStatusInfoAfterModification(string text);
    }
}
