/*
 * The abstract base shared by the request types here. Id is optional, while DeviceAddress and
 * DtmSystemTag are required, and derived types add protocol-specific members on top.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public abstract class CSTransactionRequest
    {
        protected CSTransactionRequest()
        {
        }
        
        [DataMember (IsRequired = false)] 
        public string Id { get; set; }

        [DataMember (IsRequired = true)] 
        public string DeviceAddress { get; set; }

        [DataMember (IsRequired = true)] 
        public System.Guid DtmSystemTag { get; set; }
    }
}
