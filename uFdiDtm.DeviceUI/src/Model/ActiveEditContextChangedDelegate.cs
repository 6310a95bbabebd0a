namespace uFdiDtm.DeviceUI.Model
{
    /// <summary>
    /// The active edit context switched from oldContext to newContext; either can be null.
    /// </summary>
    public delegate void ActiveEditContextChangedDelegate(EditContext oldContext, EditContext newContext);
}
