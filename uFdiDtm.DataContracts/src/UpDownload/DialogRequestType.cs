using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.UpDownload
{
    /// <summary>
    /// This enumeration defines the type of the dialog that could request data
    /// </summary>
    [DataContract]
    public enum DialogRequestType
    {
        /// <summary>
        /// This type is used when a dialog is used only to inform about the current progress of an operation.
        /// </summary>
        [EnumMember]ProgressInfo = 0,

        /// <summary>
        /// Used to inform the user about a recoverable problem. He can continue.
        /// </summary>
        [EnumMember]Warning = 1,

        /// <summary>
        /// Used to inform the user about a problem that cannot be recovered.
        ///The operation in progress is canceled.
        /// </summary>
        [EnumMember]Error = 2,

        /// <summary>
        /// A fatal error occurred in the DTM. It could not continue the operation. The dialog should be used to inform the user about this situation.
        /// </summary>
        [EnumMember]Fatal = 3,

        /// <summary>
        /// Used when the DTM has detected that there is inconsistent data or other conditions that a DTM developer
        ///should be aware of when working with the DTM
        /// </summary>
        [EnumMember]DeveloperWarning = 4,

        /// <summary>
        /// Used when the DTM has detected that there is inconsistent data or other conditions that a DTM developer
        ///should be aware of when working with the DTM and the current process has been canceled
        /// </summary>
        [EnumMember]DeveloperError = 5,

        /// <summary>
        /// Used to request the user to select between valid actions.
        /// </summary>
        [EnumMember]Question = 6,

        /// <summary>
        /// Used to inform the user about an event happening
        /// </summary>
        [EnumMember]Info = 7,
    }
}
