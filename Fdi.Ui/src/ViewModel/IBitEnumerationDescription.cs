namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// The text of one bit of a bit enumeration.
    /// </summary>
    public interface IBitEnumerationDescription
    {
        string Description { get; }
    }
}
