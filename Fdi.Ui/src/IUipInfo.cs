namespace Fdi.Ui
{
    /// <summary>
    /// Information about a UIP instance that has been created.
    /// </summary>
    public interface IUipInfo
    {
    }
}
