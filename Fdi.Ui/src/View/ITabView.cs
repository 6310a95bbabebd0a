namespace Fdi.Ui.View
{
    /// <summary>
    /// The tab view that hosts the opened UID windows.
    /// </summary>
    public interface ITabView
    {
    }
}
