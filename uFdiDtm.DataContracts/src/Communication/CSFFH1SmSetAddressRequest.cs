/*
 * Carries the values for an FF H1 system-management address assignment. All five members are
 * required, and they are plain ints and a string, so nothing here limits their ranges or checks
 * the tag.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSFFH1SmSetAddressRequest
        : CSTransactionRequest
    {
        [DataMember (IsRequired = true)]
        public int FFNodeId { get; set; }

        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }

        [DataMember (IsRequired = true)]
        public int SmAPClockSyncInterval { get; set; }

        [DataMember (IsRequired = true)]
        public int SmPrimaryAPTimePublisher { get; set; }

        [DataMember (IsRequired = true)]
        public string Tag { get; set; }
    }
}
