/*
 * Wraps a TimeSpan tagged DataType.TimeSpan; the default constructor uses new TimeSpan(), which
 * equals TimeSpan.Zero.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class TimeSpanValue : DataValue<TimeSpan>
    {
        public TimeSpanValue() : this(new TimeSpan())
        {
        }

        public TimeSpanValue(TimeSpan value) : base(value, DataType.TimeSpan)
        {
        }
    }
}
