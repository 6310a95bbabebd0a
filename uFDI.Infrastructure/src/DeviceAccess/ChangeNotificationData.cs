using DataTypes = uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.Datatypes;
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// An event for when monitored items have changed.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public class ChangeNotificationData : uFdiDataType<ChangeNotificationData>
    {
        /// <summary>
        /// Gets or sets the data value.
        /// </summary>
        /// <value>
        /// The data value.
        /// </value>
        [DataMember(IsRequired = true)]
        public DataTypes.DataValue Value { get; set; }

        /// <summary>
        /// Gets or sets the code status.
        /// </summary>
        /// <value>
        /// The code status.
        /// </value>
        [DataMember(IsRequired = true)]
        public StatusCode StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the source timestamp.
        /// </summary>
        /// <value>
        /// The source timestamp.
        /// </value>
        [DataMember(IsRequired = true)]
        public DateTime SourceTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the server timestamp.
        /// </summary>
        /// <value>
        /// The server timestamp.
        /// </value>
        [DataMember(IsRequired = true)]
        public DateTime ServerTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the client handle.
        /// </summary>
        [DataMember(IsRequired = true)]
        [System.CLSCompliant(false)]
        public uint ClientHandle { get; set; }

        /// <summary>
        /// Gets or sets the error info.
        /// </summary>
        /// <value>
        /// The error info.
        /// </value>
        [DataMember(IsRequired = true)]
        public InnerErrorInfo InnerErrorInfo { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeNotificationData"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="statusCode">The status code.</param>
        /// <param name="sourceTimestamp">The source timestamp.</param>
        /// <param name="serverTimestamp">The server timestamp.</param>
        /// <param name="clientHandle">The client handle.</param>
        /// <param name="innerErrorInfo">The inner error information.</param>
        [System.CLSCompliant(false)]
        public ChangeNotificationData(DataTypes.DataValue value, StatusCode statusCode, System.DateTime sourceTimestamp, System.DateTime serverTimestamp, uint clientHandle, InnerErrorInfo innerErrorInfo)
        {
            // InnerErrorInfo is required, so Verify throws if it is null, whatever the status
            // code. InnerErrorInfo is not IVerifiable, so only its presence is checked, not its
            // fields. Value must also be non-null. The timestamps and ClientHandle are value types
            // and always pass, so a default DateTime is accepted.
            Value = value;
            StatusCode = statusCode;
            SourceTimestamp = sourceTimestamp;
            ServerTimestamp = serverTimestamp;
            ClientHandle = clientHandle;
            InnerErrorInfo = innerErrorInfo;
        }
    }
}
