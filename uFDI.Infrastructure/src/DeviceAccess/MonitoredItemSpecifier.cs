using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Specifies an item for monitoring.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class MonitoredItemSpecifier : uFdiDataType<MonitoredItemSpecifier>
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
        /// Gets the client handle.
        /// </summary>
        [DataMember(IsRequired = true)]
        [System.CLSCompliant(false)]
        public uint ClientHandle { get; private set; }

        /// <summary>
        /// Gets the sampling interval.
        /// </summary>
        [DataMember(IsRequired = true)]
        [System.CLSCompliant(false)]
        public uint SamplingInterval { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoredItemSpecifier"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="clientHandle">The client handle to be used to indentify changes by the callback.</param>
        /// <param name="samplingInterval">The requested sampling interval.</param>
        /// <remarks>
        /// This constructor is for the to be used with either the
        /// 'UpdateRate' attribute or the 'DataItem' attribute.
        /// </remarks>
        [System.CLSCompliant(false)]
        public MonitoredItemSpecifier(NodeSpecifier node, AttributeType attribute, uint clientHandle, uint samplingInterval)
        : this(node, attribute, null, clientHandle, samplingInterval)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoredItemSpecifier"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="range">The range.</param>
        /// <param name="clientHandle">The client handle to be used to indentify changes by the callback.</param>
        /// <param name="samplingInterval">The requested sampling interval.</param>
        /// <remarks>
        /// This constructor is for the to be used with the
        /// 'SensorValue' or 'SensorUnit' attribute.
        /// </remarks>
        [System.CLSCompliant(false)]
        public MonitoredItemSpecifier(NodeSpecifier node, AttributeType attribute, ArrayIndexRange range, uint clientHandle, uint samplingInterval)
        {
            // Nothing is checked here. The four-argument constructor passes a null Range; since
            // Range is marked required, Verify rejects such an instance, and it also rejects a
            // null Node. When present, Node and Range are verified recursively. ClientHandle and
            // SamplingInterval accept any uint, including 0. The setters are private, so after
            // construction only deserialization changes these values. The attribute and range
            // pairing in the remarks is not enforced.
            Node = node;
            Attribute = attribute;
            Range = range;
            ClientHandle = clientHandle;
            SamplingInterval = samplingInterval;
        }
    }
}
