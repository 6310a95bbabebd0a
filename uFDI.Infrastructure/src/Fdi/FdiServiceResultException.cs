using uFDI.Infrastructure.DeviceAccess;
using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// Represents a exception that a service encountered.
    /// </summary>
    [Serializable]
    public class FdiServiceResultException : FdiException
    {
        /// <summary>
        /// These keys must match between GetObjectData and the serialization constructor. Renaming
        /// one makes existing serialized data fall back to the defaults below.
        /// </summary>
        private const string StatusCodeSerializationID = "STATUS_CODE";
        private const string ErrorInfoSerializationID = "ERROR_INFO";

        /// <summary>
        /// Gets the status code.
        /// </summary>
        /// <value>
        /// The status code.
        /// </value>
        public StatusCode StatusCode { get; private set; }

        /// <summary>
        /// Gets the error information.
        /// </summary>
        /// <value>
        /// The error information.
        /// </value>
        public InnerErrorInfo ErrorInfo { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiServiceResultException"/> class.
        /// </summary>
        public FdiServiceResultException()
        {
            // Without an explicit code the exception reports Bad and carries no error detail.
            this.StatusCode = StatusCode.Bad;
            this.ErrorInfo = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiServiceResultException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiServiceResultException(string message) : base(message)
        {
            this.StatusCode = StatusCode.Bad;
            this.ErrorInfo = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiServiceResultException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiServiceResultException(string message, Exception innerException) : base(message, innerException)
        {
            this.StatusCode = StatusCode.Bad;
            this.ErrorInfo = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiServiceResultException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiServiceResultException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            #region Parameter check
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }
            #endregion

            // GetValue throws SerializationException for a missing entry. Here that leaves
            // ErrorInfo null instead of failing the whole exception.
            try
            {
                this.ErrorInfo = (InnerErrorInfo)info.GetValue(ErrorInfoSerializationID, typeof(InnerErrorInfo));
            }
            catch (SerializationException)
            {
                this.ErrorInfo = null;
            }

            // A missing status code likewise falls back to Bad, the same default the other
            // constructors use.
            try
            {
                this.StatusCode = (StatusCode)info.GetValue(StatusCodeSerializationID, typeof(StatusCode));
            }
            catch (SerializationException)
            {
                this.StatusCode = StatusCode.Bad;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiServiceResultException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        /// <param name="statusCode">The status code.</param>
        public FdiServiceResultException(string message, Exception innerException, StatusCode statusCode)
            : base(message, innerException)
        {
            // This overload carries a status code but no error detail.
            this.ErrorInfo = null;
            this.StatusCode = statusCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiServiceResultException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        /// <param name="statusCode">The status code.</param>
        /// <param name="errorInfo">Information about the error.</param>
        public FdiServiceResultException(string message, Exception innerException, StatusCode statusCode, InnerErrorInfo errorInfo)
            : base(message, innerException)
        {
            this.ErrorInfo = errorInfo;
            this.StatusCode = statusCode;
        }

        /// <summary>
        /// Returns object data.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            #region Parameter check
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }
            #endregion

            // Both values are written under the keys the deserializing constructor reads.
            // InnerErrorInfo is marked Serializable, so it can travel with the exception.
            info.AddValue(StatusCodeSerializationID, this.StatusCode);
            info.AddValue(ErrorInfoSerializationID, this.ErrorInfo);

            // The base call adds the message, the inner exception and the rest of the Exception
            // state.
            base.GetObjectData(info, context);
        }
    }
}
