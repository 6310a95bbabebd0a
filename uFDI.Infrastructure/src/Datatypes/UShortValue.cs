/*
 * Wraps a ushort as a DataValue tagged DataType.UShort, and defaults to 0 when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class UShortValue : DataValue<ushort>
    {
        public UShortValue() : this(0)
        {
        }

        public UShortValue(ushort value) : base(value, DataType.UShort)
        {
        }
    }
}
