/*
 * Holds the ISA100 read and write responses, which echo AppID, ObjectID, AttributeID, SubIndex and
 * Operation along with an integer ServiceError. The read response also carries the returned bytes.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSIsa100ReadResponse
        : CSTransactionResponse
    {
        /// <summary>
        /// Named AppID here but AppId in the request types, so the serialized element names differ
        /// between requests and responses.
        /// </summary>
        [DataMember (IsRequired = true)]
        public ushort AppID { get; set; }

        [DataMember (IsRequired = true)]
        public ushort AttributeID { get; set; }

        [DataMember (IsRequired = true)]
        public ushort ObjectID { get; set; }

        [DataMember (IsRequired = true)]
        public string Operation { get; set; }

        /// <summary>
        /// Required like the other members, but nothing here ties its length to the addressed
        /// attribute or decodes the bytes.
        /// </summary>
        [DataMember (IsRequired = true)]
        public byte[] ReadData { get; set; }

        [DataMember (IsRequired = true)]
        public int ServiceError { get; set; }

        [DataMember (IsRequired = true)]
        public ushort SubIndex { get; set; }
    }

    [DataContract]
    public class CSIsa100WriteResponse
        : CSTransactionResponse
    {
        [DataMember (IsRequired = true)]
        public ushort AppID { get; set; }

        [DataMember (IsRequired = true)]
        public ushort AttributeID { get; set; }

        [DataMember (IsRequired = true)]
        public ushort ObjectID { get; set; }

        [DataMember (IsRequired = true)]
        public string Operation { get; set; }

        [DataMember (IsRequired = true)]
        public ushort SubIndex { get; set; }

        [DataMember (IsRequired = true)]
        public int ServiceError { get; set; }
    }
}
