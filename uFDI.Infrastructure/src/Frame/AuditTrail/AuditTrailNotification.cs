using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.Frame.AuditTrail
{
    /// <summary>
    /// A notification for a new audit trail object has been created
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public sealed class AuditTrailNotification : uFdiDataType<AuditTrailNotification>
    {
        /// <summary>
        /// Gets or sets the descriptor.
        /// </summary>
        /// <value>
        /// The descriptor.
        /// </value>
        [DataMember(IsRequired = true)]
        public string Descriptor { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditTrailNotification"/> class.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        public AuditTrailNotification(string descriptor)
        {
            // A null descriptor is accepted here, but Descriptor is required, so Verify rejects
            // it. An empty string passes.
            Descriptor = descriptor;
        }
    }
}
