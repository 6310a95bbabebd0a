using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Result of a write.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public sealed class WriteResult : uFdiDataType<WriteResult>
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
        /// Gets or sets the inner error information.
        /// </summary>
        /// <value>
        /// The inner error information.
        /// </value>
        [DataMember(IsRequired = true)]
        public InnerErrorInfo InnerErrorInfo { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteResult"/> class.
        /// </summary>
        /// <param name="resultCode">The result code.</param>
        /// <param name="innerErrorInfo">The inner error information.</param>
        public WriteResult(StatusCode resultCode, InnerErrorInfo innerErrorInfo)
        {
            // InnerErrorInfo is required: Verify throws if it is null, whatever the result code.
            // Only its presence is checked, since InnerErrorInfo is not IVerifiable.
            ResultCode = resultCode;
            InnerErrorInfo = innerErrorInfo;
        }
    }
}
