namespace uFdiDtm.DeviceUI
{
    /// <summary>
    /// A root menu of the device UI, offered in its navigation.
    /// </summary>
    public class EntryPoint
    {
    }
}
