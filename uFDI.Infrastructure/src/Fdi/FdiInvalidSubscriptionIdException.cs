using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when a subscription id is not valid.
    /// </summary>
    [Serializable]
    public class FdiInvalidSubscriptionIdException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidSubscriptionIdException"/> class.
        /// </summary>
        public FdiInvalidSubscriptionIdException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidSubscriptionIdException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiInvalidSubscriptionIdException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidSubscriptionIdException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiInvalidSubscriptionIdException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidSubscriptionIdException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiInvalidSubscriptionIdException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
