/*
 * Unsigned status codes whose top two bits give the severity: Good codes have both bits clear,
 * Uncertain codes begin with 0x4 and Bad codes with 0x8, as the bare Good, Uncertain and Bad
 * members show. The sub-code sits in the bits below; for example Bad_Timeout, 0x80850000, is Bad
 * with sub-code 0x085.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// StatusCode enumerations.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum StatusCode : uint
    {
        /// <summary>
        /// Zero is Good with no sub-code, so a default StatusCode reads as Good.
        /// </summary>
        [EnumMember]   
        Good = 0x0000,

        /// <summary>
        /// Only the severity bits, with no sub-code; no Uncertain member listed here has the top
        /// bit set, so none of them passes a test for Bad.
        /// </summary>
        [EnumMember]   
        Uncertain = 0x40000000,

        /// <summary>
        /// The highest bit, 2147483648 as a uint; an int underlying type could not hold it. Each
        /// Bad member here, including the client codes, has this bit set, so (code &amp; Bad) != 0
        /// finds them all.
        /// </summary>
        [EnumMember]   
        Bad = 0x80000000,

        [EnumMember]   
        Good_LocalOverride = 0x00960000,

        [EnumMember]   
        Good_Edited = 0x00DC0000,

        [EnumMember]   
        Good_PostActionFailed = 0x00DD0000,

        [EnumMember]   
        Good_DependentValueChanged = 0x00E00000,

        /// <summary>
        /// One of the three values the LockedStatus attribute allows, together with Good and
        /// Good_LocalOverride.
        /// </summary>
        [EnumMember]   
        Bad_AlreadyLocked = 0x80290000,

        [EnumMember]   
        Bad_AttributeInvalid = 0x80350000,

        [EnumMember]   
        Bad_ConfigurationError = 0x80890000,

        [EnumMember]   
        Bad_DeviceFailure = 0x808B0000,

        [EnumMember]   
        Bad_IndexRangeInvalid = 0x80360000,

        [EnumMember]   
        Bad_InvalidState = 0x80AF0000,

        [EnumMember]   
        Bad_MaxAgeInvalid = 0x80700000,

        [EnumMember]   
        Bad_NodeInvalid = 0x80330000,

        [EnumMember]   
        Bad_NotConnected = 0x808A0000,

        [EnumMember]   
        Bad_NothingToDo = 0x800F0000,

        [EnumMember]   
        Bad_NotReadable = 0x803A0000,

        [EnumMember]   
        Bad_NotSupported = 0x803D0000,

        [EnumMember]   
        Bad_NotWritable = 0x803B0000,
        
        [EnumMember]     
        Bad_OutOfRange = 0x803C0000,

        [EnumMember]   
        Bad_OutOfService = 0x808D0000,

        [EnumMember]   
        Bad_SensorFailure = 0x808C0000,

        [EnumMember]   
        Bad_SubscriptionIdInvalid = 0x80280000,

        [EnumMember]   
        Bad_Timeout = 0x80850000,

        [EnumMember]   
        Bad_TooManyOperations = 0x80100000,

        [EnumMember]   
        Bad_TooManySubscriptions = 0x80770000,

        [EnumMember]   
        Bad_TypeMismatch = 0x80740000,

        [EnumMember]   
        Bad_UIPHandleInvalid = 0x806C0000,

        [EnumMember]   
        Bad_UnexpectedError = 0x80010000,

        [EnumMember]   
        Bad_UserAccessDenied = 0x801F0000,

        [EnumMember]   
        Bad_WaitingForInitialData = 0x80320000,

        [EnumMember]   
        Bad_RequestCancelled = 0x805A0000,

        [EnumMember]   
        Uncertain_NoCommunicationLastValue = 0x408F0000,

        [EnumMember]   
        Uncertain_LastUsableValue = 0x40900000,

        [EnumMember]   
        Uncertain_SubstituteValue = 0x40910000,

        [EnumMember]   
        Uncertain_InitialValue = 0x40920000,

        [EnumMember]   
        Uncertain_SensorNotAccurate = 0x40930000,

        [EnumMember]   
        Uncertain_EngineeringUnitsExceeded = 0x40940000,

        [EnumMember]   
        Uncertain_Subnormal = 0x40950000,

        [EnumMember]   
        Uncertain_DominantValueChanged = 0x40DE0000,

        [EnumMember]   
        Bad_DominantValueChanged = 0x80E10000,

        [EnumMember]   
        Uncertain_DependentValueChanged = 0x40E20000,

        [EnumMember]   
        Bad_DependentValueChanged = 0x80E30000,

        /// <summary>
        /// These Good sub-codes are higher than 0xFF and so reach bit 24: 0x01160000 is sub-code
        /// 0x116, and it is still Good because the top two bits stay clear.
        /// </summary>
        [EnumMember]   
        Good_Edited_DependentValueChanged = 0x01160000,

        [EnumMember]   
        Good_Edited_DominantChanged = 0x01170000,

        [EnumMember]   
        Good_Edited_DominantValueChanged_DependentValueChanged = 0x01180000,

        /// <summary>
        /// Client-side codes set by the UI engine, not by the device: an input that passed its checks,
        /// an input that could not be parsed, an input outside its ranges, and a failed read.
        /// </summary>
        Ok = 0x00FF0000,

        /// <summary>
        /// Bad with sub-code 0x0FD; the client codes use 0x0FD to 0x0FF, which is above every Bad
        /// and Uncertain sub-code listed here.
        /// </summary>
        ClientParseFailed = 0x80FD0000,

        ClientOutOfRange = 0x80FE0000,

        /// <summary>
        /// Has the same sub-code, 0x0FF, as Ok but Bad severity, so the two codes differ only in
        /// the top bit.
        /// </summary>
        CommReadFailed = 0x80FF0000
    }
}
