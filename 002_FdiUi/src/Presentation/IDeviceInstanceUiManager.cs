namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// The UI services of one device instance.
    /// </summary>
    public interface IDeviceInstanceUiManager
    {
        IUipManager UipManager { get; }
    }
}
