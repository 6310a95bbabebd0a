using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// The data to identify a node.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class NodeSpecifier : uFdiDataType<NodeSpecifier>
    {
        /// <summary>
        /// Gets the node path.
        /// </summary>
        /// <value>
        /// The node path.
        /// </value>
        [DataMember(IsRequired = true)]
        public string NodePath { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [use online].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use online]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(IsRequired = true)]
        public bool UseOnline { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeSpecifier"/> class.
        /// </summary>
        /// <param name="nodePath">The node path.</param>
        /// <param name="useOnline">if set to <c>true</c> [use online].</param>
        public NodeSpecifier(string nodePath, bool useOnline)
        {
            // NodePath is required: a null path is stored here without complaint but fails Verify,
            // while an empty one passes. The private setters leave only this constructor and
            // deserialization to set the values.
            NodePath = nodePath;
            UseOnline = useOnline;
        }
    }
}
