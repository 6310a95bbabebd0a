using uFDI.Infrastructure.Datatypes;
using System.Runtime.Serialization;

namespace uFDI.Infrastructure.DeviceAccess
{
    /// <summary>
    /// Result of an unsubscription.
    /// </summary>
    [System.Serializable()]
    [DataContract()]
    public class UnsubscribeResult : uFdiDataType<UnsubscribeResult>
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
        /// Initializes a new instance of the <see cref="UnsubscribeResult"/> class.
        /// </summary>
        /// <param name="resultCode">The result code.</param>
        public UnsubscribeResult(StatusCode resultCode)
        {
            // Only a result code is carried; unlike WriteResult, there is no error detail.
            // ResultCode is required, and no parameterless constructor exists.
            ResultCode = resultCode;
        }
    }
}
