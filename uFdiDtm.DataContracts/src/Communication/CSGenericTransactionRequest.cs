/*
 * Sends a Header string and raw RequestData bytes, together with type descriptions for the request
 * data and for the expected response data. All four members are required, and none is checked
 * here.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSGenericTransactionRequest
        : CSTransactionRequest
    {
        [DataMember (IsRequired = true)]
        public string Header { get; set; }

        [DataMember (IsRequired = true)]
        public byte[] RequestData { get; set; }

        [DataMember (IsRequired = true)]
        public EddDataTypeInfo[] RequestDataTypes { get; set; }

        [DataMember (IsRequired = true)]
        public EddDataTypeInfo[] ResponseDataTypes { get; set; }
    }
}
