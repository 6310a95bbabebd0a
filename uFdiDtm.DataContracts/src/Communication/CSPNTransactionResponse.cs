/*
 * Defines the response counterparts of the four-number requests, each echoing Api, Slot, Subslot
 * and Index. The read response adds the returned bytes, the write response adds nothing, and the
 * lookup response carries vendor and device ids.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSPNTransactionResponse
        : CSTransactionResponse
    {
        public CSPNTransactionResponse()
        {
        }

        public CSPNTransactionResponse(uint api, ushort slot, ushort subslot, ushort index)
        {
            Api = api;
            Slot = slot;
            Subslot = subslot;
            Index = index;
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
    public class CSPNReadResponse
        : CSPNTransactionResponse
    {
        public CSPNReadResponse()
        {
        }

        public CSPNReadResponse(uint api, ushort slot, ushort subslot, ushort index, byte[] communicationData)
            : base(api, slot, subslot, index)
        {
            // The array is stored as given, and no length check ties it to the addressed index.
            CommunicationData = communicationData;
        }

        [DataMember (IsRequired = true)]
        public byte[] CommunicationData { get; set; }
    }

    [DataContract]
    public class CSPNWriteResponse
        : CSPNTransactionResponse
    {
        public CSPNWriteResponse()
        {
        }

        public CSPNWriteResponse(uint api, ushort slot, ushort subslot, ushort index)
            : base(api, slot, subslot, index)
        {
        }
    }

    [DataContract]
    public class CSPNEpmLookupResponse
        : CSPNTransactionResponse
    {
        /// <summary>
        /// Private setters still let DataContractSerializer fill these during deserialization,
        /// while other code can set them only through the constructor.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ushort VendorId { get; private set; }

        [DataMember(IsRequired = true)]
        public ushort DeviceId { get; private set; }

        /// <summary>
        /// Passes 0 for all four addressing numbers, so only VendorId and DeviceId carry
        /// information. Each of those is a ushort, ranging from 0 to 65535.
        /// </summary>
        public CSPNEpmLookupResponse(ushort vendorId, ushort deviceId)
            : base(0, 0, 0, 0)
        {
            VendorId = vendorId;
            DeviceId = deviceId;
        }
    }
}
