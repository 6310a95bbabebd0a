/*
 * Wraps a double as a DataValue tagged DataType.Double, and defaults to 0.0 when built with no
 * argument.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class DoubleValue : DataValue<double>
    {
        public DoubleValue() : this(0.0)
        {
        }

        public DoubleValue(double value) : base(value, DataType.Double)
        {
        }
    }
}
