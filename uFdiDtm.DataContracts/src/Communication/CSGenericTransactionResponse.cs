/*
 * Holds two response types. One reports a device identity as vendor and model strings, a uint
 * revision and an IgnoreValidation flag. The other returns raw ResponseData bytes, ResponseCodes
 * bytes and an integer ServiceError.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSGenericDeviceIdentResponse
        : CSTransactionResponse
    {
        [DataMember (IsRequired = true)]
        public string VendorId { get; set; }

        [DataMember (IsRequired = true)]
        public string ModelId { get; set; }

        [DataMember (IsRequired = true)]
        public uint Revision { get; set; }

        /// <summary>
        /// Carried only as data, since nothing in this type acts on the flag.
        /// </summary>
        [DataMember (IsRequired = true)]
        public bool IgnoreValidation { get; set; }
    }

    [DataContract]
    public class CSGenericTransactionResponse
        : CSTransactionResponse
    {
        [DataMember (IsRequired = true)]
        public byte[] ResponseData { get; set; }

        [DataMember (IsRequired = true)]
        public byte[] ResponseCodes { get; set; }

        [DataMember (IsRequired = true)]
        public int ServiceError { get; set; }
    }
}
