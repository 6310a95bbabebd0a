/*
 * Wraps a byte array as a DataValue tagged DataType.Binary; the parameterless constructor leaves
 * the array null.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class BinaryValue : DataValue<byte[]>
    {
        public BinaryValue() : this(null)
        {
        }

        public BinaryValue(byte[] value) : base(value, DataType.Binary)
        {
        }
    }
}
