/*
 * Wraps a Range<T> as a DataValue tagged DataType.Range; the two-bound constructor builds the
 * Range itself, while the default constructor leaves it null.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public class RangeValue<T> : DataValue<Range<T>>
    {
        public RangeValue() : this(null)
        {
        }
        public RangeValue(Range<T> value) : base(value, DataType.Range)
        {
        }
        public RangeValue(DataValue<T> minValue, DataValue<T> maxValue) : this( new Range<T>(minValue, maxValue) )
        {
        }
    }
}
