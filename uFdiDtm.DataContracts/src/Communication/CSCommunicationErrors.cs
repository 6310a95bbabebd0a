/*
 * Lists the error codes a client-service response can report; Abort takes the zero value, so an
 * unset field reads as Abort, not NoError.
 */
#region Using directives

using System.Runtime.Serialization;

#endregion

namespace uFdiDtm.DataContracts.Communication
{
    /// <summary>
    /// Specifies the response error types for our client services
    /// </summary>
    public enum CSCommunicationErrors
    {
        [EnumMember]
        Abort,
        [EnumMember]
        Busy,
        [EnumMember]
        InvalidCommunicationReference,
        [EnumMember]
        NoConnection,
        [EnumMember]
        NoParallelServices,
        [EnumMember]
        NoPendingRequest,
        [EnumMember]
        UnknownError,
        [EnumMember]
        Timeout,
        /// <summary>
        /// Members before this run from 0 for Abort to 7 for Timeout, so this explicit 9 leaves 8
        /// unused and makes NotSupportedFeature 10 and NoError 11.
        /// </summary>
        [EnumMember]
        Canceled = 9,
        [EnumMember]
        NotSupportedFeature,
        [EnumMember]
        NoError,
    }
}
