/*
 * Wraps a DateTime tagged DataType.DateTime; the default constructor uses new DateTime(), which
 * equals DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class DateTimeValue : DataValue<DateTime>
    {
        public DateTimeValue() : this(new DateTime())
        {
        }

        public DateTimeValue(DateTime value) : base(value, DataType.DateTime)
        {
        }
    }
}
