/*
 * Bundles a UIP content stream with its id, variant name, start element and style, plus runtime,
 * platform, CPU and version details.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Catalog
{
    [DataContract]
    public class UipDownloadResult
    {
        /// <summary>
        /// No member is IsRequired, so fields missing from a payload deserialize to their defaults.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public Stream UipStream { get; private set; }

        [DataMember]
        public string VariantName { get; private set; }

        [DataMember]
        public string StartElementName { get; private set; }

        [DataMember]
        public UipStyle Style { get; private set; }

        [DataMember]
        public string RuntimeId { get; set; }

        [DataMember]
        public string PlatformId { get; set; }

        [DataMember]
        public string CpuInformation { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string FdiVersionSupported { get; set; }

        /// <summary>
        /// Only the first five values are set here, with style defaulting to Window; RuntimeId,
        /// PlatformId, CpuInformation, Version and FdiVersionSupported stay null until assigned
        /// through their public setters.
        /// </summary>
        public UipDownloadResult(Guid uuid, Stream stream, string variantName, string startElementName, UipStyle style = UipStyle.Window)
        {
            Id = uuid;
            VariantName = variantName;
            UipStream = stream;
            StartElementName = startElementName;
            Style = style;
        }
    }
}
