using uFDI.Infrastructure.DeviceAccess;

namespace Fdi.Ui.Presentation
{
    /// <summary>
    /// The device model that reads and writes go to.
    /// </summary>
    public class EditContext
    {
        public EditContext(IDeviceModel deviceModel)
        {
            DeviceModel = deviceModel;
        }

        public IDeviceModel DeviceModel { get; private set; }
    }
}
