using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Specifies an item for reading.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public sealed class ReadSpecifier : uFdiDataType<ReadSpecifier>
    {
        /// <summary>
        /// Gets the node.
        /// </summary>
        [DataMember(IsRequired = true)]
        public NodeSpecifier Node { get; private set; }

        /// <summary>
        /// Gets the attribute.
        /// </summary>
        [DataMember(IsRequired = true)]
        public AttributeType Attribute { get; private set; }

        /// <summary>
        /// Gets the range.
        /// </summary>
        [DataMember(IsRequired = true)]
        [System.CLSCompliant(false)]
        public ArrayIndexRange Range { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadSpecifier"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attribute">The attribute.</param>
        public ReadSpecifier(NodeSpecifier node, AttributeType attribute)
        : this(node, attribute, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadSpecifier"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="range">The range.</param>
        [System.CLSCompliant(false)]
        public ReadSpecifier(NodeSpecifier node, AttributeType attribute, ArrayIndexRange range)
        {
            // Nothing is checked here. The two-argument constructor passes a null Range; since
            // Range is marked required, Verify rejects such an instance, and it rejects a null
            // Node too. Present Node and Range values are verified recursively. Apart from
            // deserialization, the values are fixed after construction.
            Node = node;
            Attribute = attribute;
            Range = range;
        }
    }
}
