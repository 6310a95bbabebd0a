/*
 * Wraps an sbyte as a DataValue tagged DataType.SByte, and defaults to 0 when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class SByteValue : DataValue<sbyte>
    {
        public SByteValue() : this(0)
        {
        }

        public SByteValue(sbyte value) : base(value, DataType.SByte)
        {
        }
    }
}
