/*
 * Limit flags in bits 8 and 9: Low is 256, High is 512, and Constant sets both, giving 768.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    [Serializable]
    [Flags]
    public enum LimitBits
    {
        [EnumMember]   
        None = 0,
        
        [EnumMember]   
        Low = 1 << 8,
        
        [EnumMember]   
        High = 1 << 9,
        
        [EnumMember]   
        Constant = Low | High,   
    }
}
