/*
 * Builds an ISA100 write request shaped like the read request, plus the WriteData bytes to be
 * written.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSIsa100WriteRequest
        : CSTransactionRequest
    {
        [DataMember (IsRequired = true)]
        public ushort AttributeID { get; set; }

        [DataMember (IsRequired = true)]
        public ushort ObjectID { get; set; }

        [DataMember (IsRequired = true)]
        public string Operation { get; set; }

        [DataMember (IsRequired = true)]
        public ushort SubIndex { get; set; }

        [DataMember (IsRequired = true)]
        public byte[] WriteData { get; set; }

        [DataMember (IsRequired = true)]
        public ushort AppId { get; set; }

        /// <summary>
        /// Sets every member except AppId, which keeps its default 0 until assigned. writeData is
        /// stored as the same array reference, so later changes by the caller reach the request.
        /// </summary>
        public CSIsa100WriteRequest(ushort attributeID, ushort objectID, string operation, ushort subIndex, byte[] writeData)
        {
            AttributeID = attributeID;
            ObjectID = objectID;
            Operation = operation;
            SubIndex = subIndex;
            WriteData = writeData;
        } 
    }
}
