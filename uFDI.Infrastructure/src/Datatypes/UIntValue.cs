/*
 * Wraps a uint as a DataValue tagged DataType.UInt, and defaults to 0 when built with no argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class UIntValue : DataValue<uint>
    {
        public UIntValue() : this(0)
        {
        }

        public UIntValue(uint value) : base(value, DataType.UInt)
        {
        }
    }
}
