using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Frame
{
    /// <summary>
    /// A setting for the frame application.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class UserSetting : uFdiDataType<UserSetting>
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember(IsRequired = true)]
        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSetting"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public UserSetting(string name, string value)
        {
            // No parameterless constructor is defined. Name and Value are required: null is stored
            // here without complaint, but Verify then throws. An empty string passes.
            Name = name;
            Value = value;
        }
    }
}
