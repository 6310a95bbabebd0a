using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when there are too many subscriptions.
    /// </summary>
    [Serializable]
    public class FdiTooManySubscriptionsException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManySubscriptionsException"/> class.
        /// </summary>
        public FdiTooManySubscriptionsException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManySubscriptionsException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiTooManySubscriptionsException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManySubscriptionsException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiTooManySubscriptionsException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManySubscriptionsException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiTooManySubscriptionsException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
