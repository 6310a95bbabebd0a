#region Using directives

using System.Runtime.Serialization;

#endregion

namespace uFdiDtm.DataContracts.Communication
{





    /// <summary>
    /// Specifies the connect options for the FOUNDATION Fieldbus client services
    /// </summary>
    [DataContract]
    public enum CSFFH1ConnectOption
    {
        /// <summary>
        /// The explicit values 0 to 2 fix each option's number independently of member order.
        /// </summary>
        [EnumMember]
        VCRSelector = 0,
        [EnumMember]
        NMAAccess = 1,
        [EnumMember]
        FBAPConnect = 2
    }



    /// <summary>
    /// Specifies possible responses types for the FOUNDATION Fieldbus client services
    /// </summary>
    [DataContract]
    public enum CSFFH1ResponseType
    {
        /// <summary>
        /// These take the implicit values 0 to 4 in declaration order, so inserting a member
        /// renumbers every member after it.
        /// </summary>
        [EnumMember]
        FmsWrite,
        [EnumMember]
        FmsDeleteVariableList,
        [EnumMember]
        FmsGenericInitiateDownloadSequence,
        [EnumMember]
        FmsGenericDownloadSegment,
        [EnumMember]
        FmsAbort
    }
}
