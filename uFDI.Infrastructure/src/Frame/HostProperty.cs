using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Frame
{
    /// <summary>
    /// A value for a frame application to use.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public class HostProperty : uFdiDataType<HostProperty>
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        [DataMember(IsRequired = true)]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember(IsRequired = true)]
        public string Value { get; set; }
    }
}
