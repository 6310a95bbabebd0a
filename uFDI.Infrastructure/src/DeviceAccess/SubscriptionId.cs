using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// A identifier for a subscription.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public sealed class SubscriptionId : BaseId<SubscriptionId>
    {
        /// <summary>
        /// Gets or sets the revised update rate.
        /// </summary>
        /// <value>
        /// The revised update rate.
        /// </value>
        [DataMember(IsRequired = true)]
        public uint RevisedUpdateRate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionId"/> class.
        /// </summary>
        /// <param name="revisedUpdateRate">The revised update rate.</param>
        public SubscriptionId(uint revisedUpdateRate)
        {
            // The base constructor has already assigned a fresh Guid. Equality and hashing use
            // only that Guid, so ids with the same rate still differ.
            RevisedUpdateRate = revisedUpdateRate;
        }
    }
}
