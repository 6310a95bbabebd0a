using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// This enum defines the attribute types which are possible in this interface implementation.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum AttributeType
    {
        /// <summary>
        /// Codes are spaced into groups by tens; new values go into the matching group.
        /// </summary>
        [EnumMember]    
        None = 0,

        #region Identity

        // Shortened name.
        [EnumMember]    
        Name = 10,

        // Display name.
        [EnumMember]
        Label = 11,

        // Description
        [EnumMember]
        Description = 12,

        #endregion

        #region Visibility and Commands

        /// <summary>
        /// Locked status - allowed values are Bad_AlreadyLocked, Good, and Good_LocalOverride
        /// </summary>
        [EnumMember]
        LockedStatus = 30,

        #endregion

        #region Configuration

        // The value of the attribute
        [EnumMember]
        Value = 100,

        /// <summary>
        /// The data type of the Value.
        /// </summary>
        [EnumMember]
        DataType = 101,

        // The number of dimensions of the Value of the variable
        [EnumMember]
        ValueRank = 102,

        // The length for each dimension of the Value
        [EnumMember]
        ArrayDimensions = 103,

        /// <summary>
        /// Bit mask which defines whether the variable is visible (Read bit) or writeable (Write bit).
        /// </summary>
        [EnumMember]
        AccessRights = 105,

        // Indicates how the Value of the variable can be accessed by the current user.
        [EnumMember]
        UserAccessRights = 106,

        /// <summary>
        /// The scaling factor which converts the value between the presentation and the I/O system engineering units.
        /// </summary>
        [EnumMember]
        ScalingFactor = 107,

        // The range of possible values, expressed in the engineering units of the Value.
        [EnumMember]
        EURange = 111,

        /// <summary>
        /// The engineering units used to represent the Value.
        /// </summary>
        [EnumMember]
        EngineeringUnits = 112,

        #region DataType Enumeration

        // A set of enumeration entries, consisting of a set of Index values and Labels for each locale.
        [EnumMember]
        EnumValues = 120,

        /// <summary>
        /// The label used to represent the current value of an enumerated variable.
        /// </summary>
        [EnumMember]
        CurrentLabel = 121,

        /// <summary>
        /// The labels of the options of an enumerated variable.
        /// </summary>
        [EnumMember]
        OptionNames = 122,

        /// <summary>
        /// The full name of the element that is best suited for user display.
        /// </summary>
        [EnumMember]
        LongLabel = 123,
        #endregion

        #endregion

    }
}
