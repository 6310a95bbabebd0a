using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Datatypes
{
    /// <summary>
    /// Engineering unit described by a numeric id and a localized display name.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EUInfo : uFdiDataType<EUInfo>
    {
        [DataMember(IsRequired = true)]
        public int UnitId { get; set;  }

        [DataMember(IsRequired = true)]
        public LocalizedText DisplayName { get; set; }

        /// <summary>
        /// Optional; Verify passes when it is null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public LocalizedText Description { get; set; }

        /// <summary>
        /// Parameterless constructor is used for serialization; it leaves DisplayName null, which
        /// Verify then rejects as required.
        /// </summary>
        public EUInfo()
        {
        }

        /// <param name="unitId">Identifier for EU.</param>
        /// <param name="displayName">Example, "degC", "US$", "MMbbl/d", etc. </param>
        public EUInfo(int unitId, LocalizedText displayName )
        {
            UnitId = unitId;
            DisplayName = displayName;
            // Explicit null marks the description as absent, which the optional member allows.
            Description = null;
        }
        /// <param name="unitId">Specifies the EU .</param>
        /// <param name="displayName">Example, "degC", "US$", "MMbbl/d", etc. </param>
        /// <param name="description">Description of Unit</param>
        public EUInfo(int unitId, LocalizedText displayName, LocalizedText description )
        {
            UnitId = unitId;
            DisplayName = displayName;
            Description = description;
        }
    }
}
