using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    /// <summary>
    /// Reads object descriptions of a FF H1 device, starting at the given node.
    /// </summary>
    [DataContract]
    public class CSFFH1FmsGetOdRequest
        : CSTransactionRequest
    {
        [DataMember (IsRequired = true)]
        public CSFFH1AccessSpecificationOd AccessSpecificationOd { get; set; }

        [DataMember (IsRequired = true)]
        public bool AllAttributes { get; set; }

        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }

        [DataMember (IsRequired = true)]
        public bool StartFlag { get; set; }
    }
}
