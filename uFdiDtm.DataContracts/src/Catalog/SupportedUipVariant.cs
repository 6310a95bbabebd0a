/*
 * Mutable catalog record describing one variant of a UIP, with its identity, location, target
 * platform, runtime, start element, CPU information, attached documents and style.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace uFdiDtm.DataContracts.Catalog
{
    [DataContract]
    public class SupportedUipVariant
    {
        [DataMember(IsRequired = true)]
        public string UipId { get; set; }

        [DataMember(IsRequired = true)]
        public string UipName { get; set; }

        [DataMember(IsRequired = true)]
        public string VariantName { get; set; }

        [DataMember(IsRequired = true)]
        public string Uri { get; set; }

        [DataMember(IsRequired = true)]
        public string TargetPlatform { get; set; }

        [DataMember(IsRequired = true)]
        public string RuntimeID { get; set; }

        [DataMember(IsRequired = true)]
        public string StartElementName { get; set; }

        [DataMember(IsRequired = true)]
        public string CpuInformation { get; set; }

        [DataMember(IsRequired = true)]
        public List<string> Documents { get; set; }

        [DataMember(IsRequired = true)]
        public UipStyle Style { get; set; }

        /// <summary>
        /// Version and FdiVersionSupported are the only optional members; the other ten are
        /// IsRequired, so a payload missing any of them fails deserialization.
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string FdiVersionSupported { get; set; }
    }
}
