#region Using directives

using System.Runtime.Serialization;

#endregion

namespace uFdiDtm.DataContracts
{

    /// <summary>
    /// Data Contract for EDD Variable Type
    /// </summary>
    public enum EDDVariableType
    {
        /// <summary>
        /// Implicitly 0, which is also the value of default(EDDVariableType).
        /// </summary>
        [EnumMember]
        EDD_VT_DDS_TYPE_UNUSED,
        /// <summary>
        /// Numbering jumps to 2, so no member has the value 1. Later members count up from here:
        /// UNSIGNED is 3, FLOAT is 4, and so on up to EMPTY at 23. Inserting or reordering members
        /// shifts every later value.
        /// </summary>
        [EnumMember]
        EDD_VT_INTEGER = 2,
        [EnumMember]
        EDD_VT_UNSIGNED,
        [EnumMember]
        EDD_VT_FLOAT,
        [EnumMember]
        EDD_VT_DOUBLE,
        [EnumMember]
        EDD_VT_ENUMERATED,
        [EnumMember]
        EDD_VT_BIT_ENUMERATED,
        [EnumMember]
        EDD_VT_INDEX,
        [EnumMember]
        EDD_VT_ASCII,
        [EnumMember]
        EDD_VT_PACKED_ASCII,
        [EnumMember]
        EDD_VT_PASSWORD,
        [EnumMember]
        EDD_VT_BITSTRING,
        [EnumMember]
        EDD_VT_EDD_DATE,
        [EnumMember]
        EDD_VT_TIME,
        [EnumMember]
        EDD_VT_DATE_AND_TIME,
        [EnumMember]
        EDD_VT_DURATION,
        [EnumMember]
        EDD_VT_EUC,
        [EnumMember]
        EDD_VT_OCTETSTRING,
        [EnumMember]
        EDD_VT_VISIBLESTRING,
        [EnumMember]
        EDD_VT_TIME_VALUE,
        [EnumMember]
        EDD_VT_OBJECT_REFERENCE,
        [EnumMember]
        EDD_VT_BOOLEAN,
        /// <summary>
        /// Resolves to 23 through the implicit numbering from EDD_VT_INTEGER = 2.
        /// </summary>
        [EnumMember]
        EDD_VT_EMPTY       
    }


	/// <summary>
	/// Specifies the type of backup.
	/// </summary>
    public enum SessionType {
        /// <summary>
        /// The only member, so it is implicitly 0 and equal to default(SessionType).
        /// </summary>
        Default
	}

    /// <summary>
    /// Specifies the context mode of a session
    /// </summary>
    [DataContract]
    public enum EditContextType
    {
        /// <summary>
        /// Online mode
        /// </summary>
        [EnumMember]
        Online = 0,
        /// <summary>
        /// Offline mode 
        /// </summary>
        [EnumMember]
        Offline = 1
    }

    /// <summary>
    /// Specifies the type of license
    /// </summary>
    [DataContract]
    public enum LicenseType
    {
        /// <summary>
        /// Explicit values keep the numbers stable if members are reordered; Trial is also the
        /// default(LicenseType) value.
        /// </summary>
        [EnumMember]
        Trial = 0,
        [EnumMember]
        DeviceType = 1,
        [EnumMember]
        Bulk = 2,
        [EnumMember]
        Invalid = 3,

    }

    /// <summary>
    /// Specifies the parameter filter from a backup file.
    /// </summary>
    [DataContract]
    public enum ParameterFilter
    {
        /// <summary>
        /// All is 0, so an unset ParameterFilter means All.
        /// </summary>
        [EnumMember]
        All = 0,
        [EnumMember]
        File = 1,
        [EnumMember]
        Static = 2,
        [EnumMember]
        Modified = 3,
        [EnumMember]
        Device = 4,
        [EnumMember]
        Local = 5
    }

    /// <summary>
	/// Specifies the completion status of an asynchronous operation.
	/// </summary>
	[DataContract]
	public enum OperationStatus : int {
		/// <summary>
		/// The asynchronous operation has successfully completed.
		/// </summary>
		[EnumMember]
		Completed = 0,
		/// <summary>
		/// The asynchronous operation has been cancelled by the user or an error prevented the operation from further processing.
		/// </summary>
		[EnumMember]
		Cancelled = 1,
		/// <summary>
		/// The asynchronous operation has encountered errors or has been cancelled the given Exception(s) will explain the reason for the operation failing to complete.
		/// </summary>
		[EnumMember]
		Failed = 2
	}

    /// <summary>
    /// Specifies the FDT version
    /// </summary>
    [DataContract]
    public enum FdtVersion
    {
        /// <summary>
        /// Fdt12x is 0, so an unset FdtVersion reads as Fdt12x.
        /// </summary>
        [EnumMember]
        Fdt12x = 0,
        [EnumMember]
        Fdt2x = 1
    }


#region Disable DTM DataContracts

    /// <summary>
    /// Describes the reason of the disable method of a DTM
    /// </summary>
    [DataContract]
    public enum DisableReason
    {
        /// <summary>
        /// The connections is broken
        /// </summary>
        [EnumMember]
        ConnectionBroken = 1,
        /// <summary>
        /// The user initiates the disconnect
        /// </summary>
        [EnumMember]
        UserDisconnect = 2,
    }
#endregion

}
