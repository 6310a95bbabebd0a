/*
 * Marks the absence of a value: it is tagged DataType.Null and carries the int 0 as its Value.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class NullValue : DataValue<int>
    {
        public NullValue() : base(0, DataType.Null)
        {
        }
    }
}
