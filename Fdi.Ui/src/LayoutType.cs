namespace Fdi.Ui
{
    /// <summary>
    /// How groups lay out their items: Dynamic sizes the columns to their content, Fixed uses
    /// columns of a fixed width.
    /// </summary>
    public enum LayoutType
    {
        Dynamic,
        Fixed
    }
}
