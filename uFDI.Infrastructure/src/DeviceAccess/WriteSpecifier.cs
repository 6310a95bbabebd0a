using System.Runtime.Serialization;
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Specifies an item and the value to write to it.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public sealed class WriteSpecifier : uFdiDataType<WriteSpecifier>
    {
        /// <summary>
        /// Gets the node.
        /// </summary>
        [DataMember(IsRequired = true)]
        public NodeSpecifier Node { get; private set; }

        /// <summary>
        /// Gets the range.
        /// </summary>
        [DataMember(IsRequired = false)]
        [System.CLSCompliant(false)]
        public ArrayIndexRange Range { get; private set; }

        /// <summary>
        /// Gets the value to write.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DataValue Value { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteSpecifier"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="value">The value.</param>
        public WriteSpecifier(NodeSpecifier node, DataValue value)
        : this(node, value, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteSpecifier"/> class.
        /// </summary>
        [System.CLSCompliant(false)]
        public WriteSpecifier(NodeSpecifier node, DataValue value, ArrayIndexRange range)
        {
            Node = node;
            Value = value;
            Range = range;
        }
    }
}
