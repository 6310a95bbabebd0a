using uFdiDtm.DataContracts.ActionManagement;

namespace uFdiDtm.DataContracts.ActionManagement
{
    /// <summary>
    /// Class containing extension methods to improve logging.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// LogValue extension for ActionResponseInfo.
        /// </summary>
        /// <param name="actionResponse">An ActionResponseInfo object.</param>
        /// <returns>ActionResponseInfo as a string.</returns>
        public static string LogValue(this ActionResponseInfo actionResponse)
        {
            // Never returns null: a null response yields an empty string, so callers can
            // concatenate the result into log text without checking.
            string retValue = string.Empty;
            if (actionResponse != null)
            {
                // Error is formatted through its own ToString, so a null Error prints as an empty
                // field rather than throwing.
                retValue = string.Format("[ActionResponseInfo]: Uid={0}; HasError={1}; Error={2}",
                                         actionResponse.Uid, actionResponse.HasError, actionResponse.Error);
            }
            return retValue;
        }

        /// <summary>
        /// LogValue extension for BuiltinArgs.
        /// </summary>
        /// <param name="builtinArgs">A BuiltinArgs object.</param>
        /// <returns>BuiltinArgs as a string.</returns>
        public static string LogValue(this BuiltinArgs builtinArgs)
        {
            // Same contract as the other overloads: empty string for null input, never null.
            string retValue = string.Empty;
            if (builtinArgs != null)
            {
                // Request is formatted through its ToString; a null Request or TransactionId
                // appears as an empty field.
                retValue = string.Format("[BuiltinArgs]: TransactionId={0}; Request={1}; InvokeActionId={2}",
                                         builtinArgs.TransactionId, builtinArgs.Request, builtinArgs.InvokeActionId);
            }
            return retValue;
        }

        /// <summary>
        /// LogValue extension for UpDownload.DialogResponse.
        /// </summary>
        /// <param name="dialogResponse">A DialogResponse object.</param>
        /// <returns>DialogResponse as a string.</returns>
        public static string LogValue(this uFdiDtm.DataContracts.UpDownload.DialogResponse dialogResponse)
        {
            // A null response yields an empty string instead of a null-reference exception from
            // ToString.
            string retValue = string.Empty;
            if (dialogResponse != null)
            {
                // The log text depends entirely on DialogResponse.ToString; a type without an
                // override logs only its type name.
                retValue = string.Format("[UpDownload.DialogResponse]: {0}", dialogResponse.ToString());
            }
            return retValue;
        }
    }
}
