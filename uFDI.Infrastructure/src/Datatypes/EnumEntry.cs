/*
 * One enumeration entry: a long Index, a required LocalizedText Label and an optional Descriptor.
 */
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    [Serializable]
    [DataContract]
    public sealed class EnumEntry : uFdiDataType<EnumEntry>
    {
        [DataMember(IsRequired = true)]
        public long Index { get; set; }

        [DataMember(IsRequired = true)]
        public LocalizedText Label { get; set; }

        [DataMember(IsRequired = false)]
        public LocalizedText Descriptor { get; set; }

        public EnumEntry()
        {
        }
        /// <summary>
        /// Descriptor stays null here; Verify accepts that, since Descriptor is not a required data
        /// member.
        /// </summary>
        public EnumEntry(long index, LocalizedText label)
        {
            Index = index;
            Label = label;
        }
    }
}
