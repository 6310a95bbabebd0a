using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Result of a subscribe.
    /// </summary>
    [System.Serializable]
    [DataContract()]
    public class SubscribeResult : uFdiDataType<SubscribeResult>
    {
        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        /// <value>
        /// The result code.
        /// </value>
        [DataMember(IsRequired = true)]
        public StatusCode ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the monitored item identifier.
        /// </summary>
        /// <value>
        /// The monitored item identifier.
        /// </value>
        [DataMember(IsRequired = true)]
        public MonitoredItemId MonitoredItemId { get; set; }

        /// <summary>
        /// Gets or sets the revised sampling interval.
        /// </summary>
        /// <value>
        /// The revised sampling interval.
        /// </value>
        [DataMember(IsRequired = true)]
        [System.CLSCompliant(false)]
        public uint RevisedSamplingInterval { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeResult"/> class.
        /// </summary>
        /// <param name="resultCode">The result code.</param>
        /// <param name="monitoredItemId">The monitored item identifier.</param>
        /// <param name="revisedSamplingInterval">The revised sampling interval.</param>
        [System.CLSCompliant(false)]
        public SubscribeResult(StatusCode resultCode, MonitoredItemId monitoredItemId,
        uint revisedSamplingInterval)
        {
            // MonitoredItemId is verified recursively, but its Guid is private and so unchecked;
            // only a null id fails Verify. Ids compare by Guid, so a cloned result holds an id
            // equal to the original's. RevisedSamplingInterval accepts any uint, including 0.
            ResultCode = resultCode;
            MonitoredItemId = monitoredItemId;
            RevisedSamplingInterval = revisedSamplingInterval;
        }
    }
}
