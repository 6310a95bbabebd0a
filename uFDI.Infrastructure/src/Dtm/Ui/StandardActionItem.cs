using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Dtm.Ui
{
    /// <summary>
    /// A standard action for the device UI.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public sealed class StandardActionItem : uFdiDataType<StandardActionItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StandardActionItem"/> class.
        /// </summary>
        public StandardActionItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardActionItem"/> class.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <param name="actionId">The action identifier.</param>
        public StandardActionItem(bool enabled, StandardActionId actionId)
        : this()
        {
            // Both values are stored unchecked. An instance from the parameterless constructor
            // keeps Enabled false and ActionId at the default of StandardActionId. Enabled is a
            // bool, so it always passes Verify.
            Enabled = enabled;
            ActionId = actionId;
        }

        /// <summary>
        /// Gets or sets the action identifier.
        /// </summary>
        [DataMember(IsRequired = true)]
        public StandardActionId ActionId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="StandardActionItem"/> is enabled.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Enabled { get; set; }
    }
}
