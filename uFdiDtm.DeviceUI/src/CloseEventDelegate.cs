namespace uFdiDtm.DeviceUI
{
    /// <summary>
    /// A view asks its host to close it.
    /// </summary>
    public delegate void CloseEventDelegate();
}
