using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when an operation timeouts.
    /// </summary>
    [Serializable]
    public class FdiTimeoutException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTimeoutException"/> class.
        /// </summary>
        public FdiTimeoutException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTimeoutException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiTimeoutException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTimeoutException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiTimeoutException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTimeoutException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiTimeoutException(SerializationInfo info, StreamingContext context) : base(info, context)
 {
        }
    }
}
