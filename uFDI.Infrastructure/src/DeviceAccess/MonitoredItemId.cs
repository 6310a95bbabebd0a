using uFDI.Infrastructure.Datatypes;
namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// A identifier for a monitoring item.
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class MonitoredItemId : BaseId<MonitoredItemId>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoredItemId"/> class.
        /// </summary>
        public MonitoredItemId() : base()
        {
        }
    }
}
