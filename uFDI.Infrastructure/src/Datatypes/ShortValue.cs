/*
 * Wraps a short as a DataValue tagged DataType.Short, and defaults to 0 when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class ShortValue : DataValue<short>
    {
        public ShortValue() : this(0)
        {
        }

        public ShortValue(short value) : base(value, DataType.Short)
        {
        }
    }
}
