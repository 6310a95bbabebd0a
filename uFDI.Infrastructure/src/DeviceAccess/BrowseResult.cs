using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Result of a browse method.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public class BrowseResult : uFdiDataType<BrowseResult>
    {
        /// <summary>
        /// Gets or sets the path of the node.
        /// </summary>
        /// <value>
        /// The path of the node.
        /// </value>
        [DataMember(IsRequired = true)]
        public string NodePath { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>
        /// The label.
        /// </value>
        [DataMember(IsRequired = true)]
        public string Label { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseResult"/> class.
        /// </summary>
        /// <param name="nodePath">The node path.</param>
        /// <param name="name">The name.</param>
        /// <param name="label">The label.</param>
        public BrowseResult(string nodePath, string name, string label)
        {
            // All three strings are required: null is stored here without complaint, but Verify
            // then throws on the first null property it meets. Empty strings pass. With no
            // parameterless constructor, instances come from here or from deserialization.
            NodePath = nodePath;
            Name = name;
            Label = label;
        }
    }
}
