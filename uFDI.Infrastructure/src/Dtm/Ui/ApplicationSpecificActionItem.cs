using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Dtm.Ui
{
    /// <summary>
    /// An action on the UI
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public sealed class ApplicationSpecificActionItem : uFdiDataType<ApplicationSpecificActionItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSpecificActionItem"/> class.
        /// </summary>
        public ApplicationSpecificActionItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSpecificActionItem"/> class.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="label">The label.</param>
        /// <param name="descriptor">The descriptor.</param>
        public ApplicationSpecificActionItem(bool enabled, int actionId, string label, string descriptor)
        : this()
        {
            // ActionId is stored unchecked, so any int, including a negative one, is kept. Label
            // and Descriptor are required: Verify throws if either is null. An instance from the
            // parameterless constructor has both null until they are set. Enabled is a bool and
            // always passes.
            ActionId = actionId;
            Enabled = enabled;
            Label = label;
            Descriptor = descriptor;
        }

        /// <summary>
        /// Action identifier.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int ActionId { get; set; }

        /// <summary>
        /// Gets or sets the descriptor.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Descriptor { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ApplicationSpecificActionItem"/> is enabled.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Label { get; set; }
    }
}
