/*
 * Defines the FF H1 response types. The identify result is a list of device-id and tag pairs. The
 * FMS initiate, read, standard and object-description replies are keyed by node id and index.
 * There is also a VFD list and a device type info response. All derive from CSTransactionResponse
 * except the entry and VfdInfo types, which appear only nested as members. The types with private
 * setters still deserialize, because DataContractSerializer sets members without calling their
 * constructors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication {

    [DataContract]
    public class CSFFH1SmIdentifyResponse
        : CSTransactionResponse
    {
        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }
        
        /// <summary>
        /// Being a List, an empty list and a null list stay distinct. Because the member is
        /// required, it must appear in incoming data even when it is empty.
        /// </summary>
        [DataMember (IsRequired = true)]
        public List<CSFFH1SmIdentifyResponseEntry> SmIdentifyResponseEntries { get; set; }
    }

    [DataContract]
    public class CSFFH1SmIdentifyResponseEntry
    {
        [DataMember (IsRequired = true)] 
        public string DeviceId { get; set; }
        
        [DataMember (IsRequired = true)] 
        public string Tag { get; set; }
    }

    [DataContract]
    public class CSFFH1FmsInitiateResponse
        : CSTransactionResponse
    {
        [DataMember (IsRequired = true)]
        public bool AccessProtectionSupportedCalled { get; set; }

        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }

        [DataMember (IsRequired = true)]
        public int PasswordAndAccessGroupsCalled { get; set; }

        [DataMember (IsRequired = true)]
        public int ProfileNumberCalled { get; set; }

        [DataMember (IsRequired = true)]
        public int VersionOd { get; set; }
    }

    [DataContract]
    public class CSFFH1FmsReadResponse
        : CSTransactionResponse
    {

        /// <summary>
        /// Returned bytes for the given Index and SubIndex on NodeId, which this type does not
        /// decode.
        /// </summary>
        [DataMember (IsRequired = true)]
        public byte[] CommunicationData { get; set; }

        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }

        [DataMember (IsRequired = true)]
        public int Index { get; set; }

        [DataMember (IsRequired = true)]
        public int SubIndex { get; set; }
    }

    [DataContract]
    public class CSFFH1FmsStandardResponse
        : CSTransactionResponse
    {

        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }

        [DataMember (IsRequired = true)]
        public int Index { get; set; }

        [DataMember (IsRequired = true)]
        public int SubIndex { get; set; }
        
        /// <summary>
        /// The only member beyond the location data, and it is required in incoming data.
        /// </summary>
        [DataMember (IsRequired = true)]
        public CSFFH1ResponseType ResponseType { get; set; }
    }

    [DataContract]
    public class CSFFH1FmsGetOdResponse
        : CSTransactionResponse
    {
        [DataMember (IsRequired = true)]
        public byte[] CommunicationData { get; set; }

        /// <summary>
        /// The only optional member among these FF H1 responses. If it is absent it deserializes as
        /// false, and a bool cannot tell absence apart from an explicit false.
        /// </summary>
        [DataMember (IsRequired = false)]
        public bool MoreFollows { get; set; }

        [DataMember (IsRequired = true)]
        public int NodeId { get; set; }

        [DataMember (IsRequired = true)]
        public int Index { get; set; }

        /// <summary>
        /// Carried separately from CommunicationData, and nothing here ties the count to the byte
        /// length.
        /// </summary>
        [DataMember (IsRequired = true)]
        public int NumberOfObjectDescriptions { get; set; }
    }

    [DataContract]
    public class CSFFH1GetVfdListResponse
        : CSTransactionResponse
    {
        /// <summary>
        /// Exposed as IList with a private setter, so only the constructor or deserialization
        /// assigns it. The list passed in is stored as that same instance, not copied.
        /// </summary>
        [DataMember(IsRequired = true)]
        public System.Collections.Generic.IList<VfdInfo> VfdInfo { get; private set; }

        public CSFFH1GetVfdListResponse(System.Collections.Generic.IList<VfdInfo> vfdInfo)
        {
            VfdInfo = vfdInfo;
        }
    }

    /// <summary>
    /// Mixes strings, longs and a short. TotalObjects is a short capped at 32767, while the
    /// per-kind counts are longs, and nothing here requires their sum to fit into it.
    /// </summary>
    [DataContractAttribute]
    public class VfdInfo
    {
        [DataMember(IsRequired = true)]
        public string VendorId { get; set; }

        [DataMember(IsRequired = true)]
        public long Flags { get; set; }

        [DataMember(IsRequired = true)]
        public string Model { get; set; }

        [DataMember(IsRequired = true)]
        public long NumActionObjects { get; set; }

        [DataMember(IsRequired = true)]
        public long NumAlertObjects { get; set; }

        [DataMember(IsRequired = true)]
        public long NumDomainObjects { get; set; }

        [DataMember(IsRequired = true)]
        public long NumFunctionBlocks { get; set; }

        [DataMember(IsRequired = true)]
        public long NumLinkObjects { get; set; }

        [DataMember(IsRequired = true)]
        public long NumTransducerBlocks { get; set; }

        [DataMember(IsRequired = true)]
        public long NumTrendObjects { get; set; }

        [DataMember(IsRequired = true)]
        public long OdVersion { get; set; }

        [DataMember(IsRequired = true)]
        public string Revision { get; set; }

        [DataMember(IsRequired = true)]
        public short TotalObjects { get; set; }

        [DataMember(IsRequired = true)]
        public string VfdTag { get; set; }

        /// <summary>
        /// An explicit parameterless constructor, so every property is filled afterwards through
        /// its public setter.
        /// </summary>
        public VfdInfo()
        {
        }
    }

    [DataContractAttribute]
    public class CSFFH1GetDeviceTypeInfoResponse
        : CSTransactionResponse
    {
        [DataMember(IsRequired = true)]
        public uint VendorId { get; private set; }

        [DataMember(IsRequired = true)]
        public uint ModelId { get; private set; }

        [DataMember(IsRequired = true)]
        public uint Revision { get; private set; }

        /// <summary>
        /// The only way outside deserialization to set these three, since their setters are
        /// private. All are uints, so none can be negative.
        /// </summary>
        public CSFFH1GetDeviceTypeInfoResponse(uint vendorId, uint modelId, uint revision)
        {
            VendorId = vendorId;
            ModelId = modelId;
            Revision = revision;
        }
    }
}
