/*
 * Builds an ISA100 read request addressed by object, attribute and sub-index, with an Operation
 * string and an application id.
 */
using System.Runtime.Serialization;

namespace uFdiDtm.DataContracts.Communication
{
    [DataContract]
    public class CSIsa100ReadRequest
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
        public ushort AppId { get; set; }

        /// <summary>
        /// AppId is not a parameter, so it stays 0 until set through its property. Without a
        /// parameterless constructor, callers must supply the other four values.
        /// </summary>
        public CSIsa100ReadRequest(ushort attributeID, ushort objectID, string operation, ushort subIndex)
        {
            AttributeID = attributeID;
            ObjectID = objectID;
            Operation = operation;
            SubIndex = subIndex;
        }
    }
}
