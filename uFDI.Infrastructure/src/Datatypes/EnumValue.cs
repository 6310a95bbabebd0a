/*
 * Wraps an EnumEntry tagged DataType.Enumerator; the default constructor leaves the entry null.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class EnumValue : DataValue<EnumEntry>
    {
        public EnumValue() : this(null)
        {
        }

        public EnumValue(EnumEntry value) : base(value, DataType.Enumerator)
        {
        }

        /// <summary>
        /// Builds the entry from an int index, widened to the entry's long Index, and the label as
        /// given.
        /// </summary>
        public EnumValue(int index, LocalizedText label) : this( new EnumEntry(index, label) )
        {
        }
    }
}
