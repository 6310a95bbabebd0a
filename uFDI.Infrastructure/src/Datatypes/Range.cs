/*
 * Holds a minimum and a maximum as DataValue<T> bounds; both are required data members, and the
 * constructor stores them without checking their order or whether they are null.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class Range<T> : uFdiDataType<Range<T>>
    {
        [DataMember(IsRequired = true)]
        public DataValue<T> MinValue { get; set; }

        [DataMember(IsRequired = true)]
        public DataValue<T> MaxValue { get; set; }

        public Range(DataValue<T> minValue, DataValue<T> maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }
    }
}
