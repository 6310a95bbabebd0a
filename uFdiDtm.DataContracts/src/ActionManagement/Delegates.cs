namespace uFdiDtm.DataContracts.ActionManagement
{
    /// <summary>
    /// Signature for the handler for the method
    /// </summary>
    public delegate void HandleActionRequest(object sender, BuiltinArgs args);

    /// <summary>
    /// Takes the message text and a separate details string.
    /// </summary>
    public delegate void WarningMessageDialog(string messageText, string details);

}
