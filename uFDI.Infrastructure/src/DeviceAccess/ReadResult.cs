using DataTypes = uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.Datatypes;
using System;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Result of a read.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public class ReadResult : uFdiDataType<ReadResult>
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember(IsRequired = true)]
        public DataTypes.DataValue Value { get; set; }

        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        /// <value>
        /// The status code.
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
        /// Gets or sets the inner error information.
        /// </summary>
        /// <value>
        /// The inner error information.
        /// </value>
        [DataMember(IsRequired = true)]
        public InnerErrorInfo InnerErrorInfo { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadResult"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="statusCode">The status code.</param>
        /// <param name="sourceTimestamp">The source timestamp.</param>
        /// <param name="serverTimestamp">The server timestamp.</param>
        /// <param name="innerErrorInfo">The inner error information.</param>
        public ReadResult(DataTypes.DataValue value, StatusCode statusCode, DateTime sourceTimestamp, DateTime serverTimestamp, InnerErrorInfo innerErrorInfo)
        {
            // InnerErrorInfo is required, so Verify throws if it is null regardless of the status
            // code. Only its presence is checked, since InnerErrorInfo is not IVerifiable. Value
            // must also be non-null. The timestamps are DateTime values and always pass, including
            // the default. With no parameterless constructor, instances come from here or from
            // deserialization.
            Value = value;
            StatusCode = statusCode;
            SourceTimestamp = sourceTimestamp;
            ServerTimestamp = serverTimestamp;
            InnerErrorInfo = innerErrorInfo;
        }
    }
}
