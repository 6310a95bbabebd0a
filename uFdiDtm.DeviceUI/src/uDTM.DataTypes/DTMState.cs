namespace uDTM.DataTypes
{
    /// <summary>
    /// State machine of an FDT DTM.
    /// </summary>
    public enum DTMState
    {
        DTMStateCreated,
        DTMStateStandby,
        DTMStateParameterized,
        DTMStateCommissioning,
        DTMStateDocumented,
        DTMStateOperational,
        DTMStateMaintenance,
        DTMStateConnecting,
        DTMStateConnected,
        DTMStateDisconnecting
    }
}
