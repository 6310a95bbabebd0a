/*
 * Tags which kind of payload a DataValue carries; each concrete value class passes one member to
 * the base constructor, for example IntValue passes Int and RangeValue passes Range.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
  [Serializable]
  [DataContract]
  public enum DataType
  {
    /// <summary>
    /// As the first member, Null has the value 0, so default(DataType) is Null; NullValue uses this
    /// tag.
    /// </summary>
    [EnumMember]   
    Null,

    [EnumMember]   
    Float, 

    [EnumMember]   
    Double, 

    [EnumMember]   
    Byte, 

    [EnumMember]   
    SByte,

    [EnumMember]   
    Int,

    [EnumMember]   
    Short,

    [EnumMember]   
    Long,

    [EnumMember]   
    UShort,

    [EnumMember]   
    UInt, 

    [EnumMember]   
    ULong, 

    [EnumMember]   
    DateTime,

    [EnumMember]   
    TimeSpan,

    [EnumMember]   
    String,

    [EnumMember]   
    Binary,

    [EnumMember]   
    Enumerator,
    
    [EnumMember]   
    Boolean,
    
    [EnumMember]   
    Array,

    [EnumMember]   
    Range,

    [EnumMember]   
    AccessRights,

    [EnumMember]   
    EngineeringUnit,

    [EnumMember]   
    LocalizedText
  }
}
