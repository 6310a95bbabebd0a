/*
 * Builds a HART request keyed by CommandNumber, with a constructor that sets only the number.
 * CommunicationData is optional, so an incoming request may omit it and leave it null.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSHartTransactionRequest
        : CSTransactionRequest
    {
        public CSHartTransactionRequest()
        {
        }

        public CSHartTransactionRequest(int commandNumber)
        {
            CommandNumber = commandNumber;
        }

        [DataMember (IsRequired = true)]
        public int CommandNumber { get; set; }

        [DataMember (IsRequired = false)]
        public byte[] CommunicationData { get; set; }
    }
}
