namespace uFdiDtm.DeviceUI
{
    /// <summary>
    /// A view of the device UI, as its host drives it.
    /// </summary>
    public interface IDeviceUIView
    {
        event CloseEventDelegate Close;

        bool Initialize();

        void OnOnlineStateChanged(bool state);

        void Refresh();

        /// <summary>
        /// False keeps the view open.
        /// </summary>
        bool PrepareToRelease();
    }
}
