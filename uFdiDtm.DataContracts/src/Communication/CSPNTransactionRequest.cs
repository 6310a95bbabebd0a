/*
 * Defines requests addressed by Api, Slot, Subslot and Index. A base class holds the four numbers,
 * the read and write requests pass them through, and a lookup request carries only the inherited
 * identity fields.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSPNTransactionRequest
        : CSTransactionRequest
    {
        public CSPNTransactionRequest()
        {
        }

        /// <summary>
        /// The parameter order is api, slot, subslot, index, and the derived constructors pass the
        /// values through in that order. Api is a uint and the other three are ushorts.
        /// </summary>
        public CSPNTransactionRequest(uint api, ushort slot, ushort subslot, ushort index)
        {
            Api = api;
            Slot = slot;
            Index = index;
            Subslot = subslot;
        }

        [DataMember (IsRequired = true)]
        public uint Api { get; set; }

        [DataMember (IsRequired = true)]
        public ushort Slot { get; set; }

        [DataMember (IsRequired = true)]
        public ushort Subslot { get; set; }

        [DataMember (IsRequired = true)]
        public ushort Index { get; set; }
    }

    [DataContract]
    public class CSPNReadRequest
        : CSPNTransactionRequest
    {
        public CSPNReadRequest()
        {
        }

        public CSPNReadRequest(uint api, ushort slot, ushort subslot, ushort index)
            : base(api, slot, subslot, index)
        {
        }
    }

    [DataContract]
    public class CSPNWriteRequest
        : CSPNTransactionRequest
    {
        public CSPNWriteRequest()
        {
        }

        public CSPNWriteRequest(uint api, ushort slot, ushort subslot, ushort index, byte[] communicationData)
            : base(api, slot, subslot, index)
        {
            CommunicationData = communicationData;
        }

        [DataMember (IsRequired = true)]
        public byte[] CommunicationData { get; set; }
    }

    [DataContract]
    public class CSPNEpmLookupRequest
        : CSPNTransactionRequest
    {
        /// <summary>
        /// Does not chain to the four-number constructor, so Api, Slot, Subslot and Index stay 0
        /// while still being serialized as required members.
        /// </summary>
        public CSPNEpmLookupRequest(string id, string address, System.Guid systemTag)
        {
            Id = id;
            DeviceAddress = address;
            DtmSystemTag = systemTag;
        }
    }
}
