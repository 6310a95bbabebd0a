/*
 * Wraps a LocalizedText as a DataValue tagged DataType.LocalizedText; the default constructor
 * leaves it null.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class LocalizedTextValue : DataValue<LocalizedText>
    {
        public LocalizedTextValue() : this(null)
        {
        }

        public LocalizedTextValue(LocalizedText value) : base(value, DataType.LocalizedText)
        {
        }
    }
}
