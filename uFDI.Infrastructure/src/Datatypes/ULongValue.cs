/*
 * Wraps a ulong as a DataValue tagged DataType.ULong, and defaults to 0 when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class ULongValue : DataValue<ulong>
    {
        public ULongValue() : this(0)
        {
        }

        public ULongValue(ulong value) : base(value, DataType.ULong)
        {
        }
    }
}
