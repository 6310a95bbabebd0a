/*
 * Wraps a byte as a DataValue tagged DataType.Byte, and defaults to 0 when built with no argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class ByteValue : DataValue<byte>
    {
        public ByteValue() : this(0)
        {
        }

        public ByteValue(byte value) : base(value, DataType.Byte)
        {
        }
    }
}
