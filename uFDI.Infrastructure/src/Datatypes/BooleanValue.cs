/*
 * Wraps a bool as a DataValue tagged DataType.Boolean, and defaults to false when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class BooleanValue : DataValue<bool>
    {
        public BooleanValue() : this(false)
        {
        }

        public BooleanValue(bool value) : base(value, DataType.Boolean)
        {
        }
    }
}
