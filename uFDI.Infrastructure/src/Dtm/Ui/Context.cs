/*
 * A three-valued UI context with explicit values Online 0, Offline 1 and Operator 2, so
 * default(Context) is Online.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Dtm.Ui
{
    [Serializable]
    [DataContract]
    public enum Context
    {
        [EnumMember]   
        Online = 0, 

        [EnumMember]   
        Offline = 1,

        [EnumMember]   
        Operator = 2,
    }
}
