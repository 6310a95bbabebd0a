/*
 * Flags for how a value was obtained: Raw is 0, Calculated is 1 and Interpolated is 2, and
 * DataSourceMask (3) picks out those two bits apart from Partial (4), ExtraData (8) and
 * MultipleValues (16).
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
  [Serializable]
  [Flags]
  public enum AggregateBits
  {
    [EnumMember]   
    Raw = 0,

    [EnumMember]   
    Calculated = 1 << 0,

    [EnumMember]   
    Interpolated = 1 << 1,

    [EnumMember]   
    DataSourceMask = Calculated | Interpolated,

    [EnumMember]   
    Partial = 1 << 2,

    [EnumMember]   
    ExtraData = 1 << 3,

    [EnumMember]   
    MultipleValues = 1 << 4,
  }
}
