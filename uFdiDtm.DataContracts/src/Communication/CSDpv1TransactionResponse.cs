/*
 * Mirrors the DPV1 requests as responses. The base echoes Slot and Index and adds a raw ErrorCode
 * byte array. The read response adds the returned bytes, the write response adds nothing, and the
 * ident-number response adds an integer. Every derived constructor chains to the base one, so
 * ErrorCode is set the same way in each.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSDpv1TransactionResponse
        : CSTransactionResponse
    {
        public CSDpv1TransactionResponse()
        {
        }

        /// <summary>
        /// ErrorCode keeps the given array reference, and nothing in this type interprets its
        /// bytes.
        /// </summary>
        public CSDpv1TransactionResponse(byte slot, byte index, byte[] errorCode)
        {
            Slot = slot;
            Index = index;
            ErrorCode = errorCode;
        }

        [DataMember (IsRequired = true)]
        public byte[] ErrorCode { get; set; }

        [DataMember (IsRequired = true)]
        public byte Index { get; set; }

        [DataMember (IsRequired = true)]
        public byte Slot { get; set; }
    }

    [DataContract]
    public class CSDpv1ReadResponse
        : CSDpv1TransactionResponse
    {
        public CSDpv1ReadResponse()
        {
        }

        public CSDpv1ReadResponse(byte slot, byte index, byte[] communicationData, byte[] errorCode)
            : base(slot, index, errorCode)
        {
            CommunicationData = communicationData;
        }

        [DataMember (IsRequired = true)]
        public byte[] CommunicationData { get; set; }
    }

    [DataContract]
    public class CSDpv1WriteResponse
        : CSDpv1TransactionResponse
    {
        public CSDpv1WriteResponse()
        {
        }

        public CSDpv1WriteResponse(byte slot, byte index, byte[] errorCode)
            : base(slot, index, errorCode)
        {
        }
    }

    [DataContract]
    public class CSDpv1GetSlaveIdentNoResponse
        : CSDpv1TransactionResponse
    {
        /// <summary>
        /// A private setter is enough for DataContractSerializer, which sets data members by
        /// reflection during deserialization.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int IdentNo { get; private set; }

        /// <summary>
        /// Passes 0 for Slot and Index, so only IdentNo and ErrorCode carry information. There is
        /// no parameterless constructor, so callers must supply both values.
        /// </summary>
        public CSDpv1GetSlaveIdentNoResponse(int identNo, byte[] errorCode) 
            : base(0, 0, errorCode)
        {
            IdentNo = identNo;
        }
    }
}
