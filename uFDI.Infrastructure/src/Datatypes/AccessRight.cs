/*
 * Access rights as bit values: Read is 1 and Write is 2, so ReadWrite is 3 and each bit can be
 * tested on its own.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
  [Serializable]
  [DataContract]
  public enum AccessRight 
  {
    [EnumMember]   
    None = 0 << 0,	// value = 0

    [EnumMember]   
    Read = 1 << 0, 	// value = 1

    [EnumMember]   
    Write = 1 << 1,	// value = 2

    [EnumMember]   
    ReadWrite = Write | Read,
  }
}
