namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// What clicking an image does.
    /// </summary>
    public enum ImageLinkType
    {
        None,
        Window,
        Dialog,
        Action,
        Plugin
    }
}
