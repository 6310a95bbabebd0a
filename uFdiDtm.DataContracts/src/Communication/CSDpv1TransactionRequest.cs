/*
 * Defines the serialized DPV1 requests as one base holding Slot and Index, with read, write and
 * slave ident-number requests built on it. Both fields are marked required, so deserializing a
 * request that lacks either one fails.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContractAttribute]
    public class CSDpv1TransactionRequest
        : CSTransactionRequest
    {
        public CSDpv1TransactionRequest()
        {
        }

        /// <summary>
        /// Slot and Index are bytes, so each ranges from 0 to 255. The parameterless constructor
        /// leaves both at 0.
        /// </summary>
        public CSDpv1TransactionRequest(byte slot, byte index)
        {
            Slot = slot;
            Index = index;
        }
        
        [DataMember (IsRequired = true)]
        public byte Index { get; set; }

        [DataMember (IsRequired = true)]
        public byte Slot { get; set; }
    }

    [DataContractAttribute]
    public class CSDpv1ReadRequest
        : CSDpv1TransactionRequest
    {
        public CSDpv1ReadRequest()
        {
        }

        public CSDpv1ReadRequest(byte slot, byte index)
            : base(slot, index)
        {
        }
    }

    [DataContractAttribute]
    public class CSDpv1WriteRequest
        : CSDpv1TransactionRequest
    {
        public CSDpv1WriteRequest()
        {
        }

        public CSDpv1WriteRequest(byte slot, byte index, byte[] communicationData)
            : base(slot, index)
        {
            // The array reference is stored as passed, so later changes by the caller show up in
            // the request, and null stays null.
            CommunicationData = communicationData;
        }

        [DataMember(IsRequired = true)]
        public byte[] CommunicationData { get; set; }
    }

    [DataContract]
    public class CSDpv1GetSlaveIdentNoRequest
        : CSDpv1TransactionRequest
    {
        /// <summary>
        /// Sets only the inherited Id, DeviceAddress and DtmSystemTag, so Slot and Index stay 0 but
        /// are still serialized as required members.
        /// </summary>
        public CSDpv1GetSlaveIdentNoRequest(string id, string address, System.Guid systemTag)
        {
            Id = id;
            DeviceAddress = address;
            DtmSystemTag = systemTag;
        }
    }
}
