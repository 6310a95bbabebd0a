/*
 * Wraps a float as a DataValue tagged DataType.Float, and defaults to 0 when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class FloatValue : DataValue<float>
    {
        public FloatValue() : this(0.0F)
        {
        }

        public FloatValue(float value) : base(value, DataType.Float)
        {
        }
    }
}
