/*
 * Carries an FF H1 PD tag request in which the ClearPDTag flag travels with Tag, DevId and two
 * node ids. Every member is required when deserializing, and none is checked here.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSFFH1SmSetPDTagRequest
        : CSTransactionRequest
    {
        [DataMember(IsRequired = true)]
        public bool ClearPDTag { get; set; }

        [DataMember(IsRequired = true)]
        public int DevId { get; set; }

        [DataMember(IsRequired = true)]
        public int FFNodeId { get; set; }

        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }
        
        [DataMember (IsRequired = true)]
        public string Tag { get; set; }
    }
}
