using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when a nonmodal UI is already opened.
    /// </summary>
    [Serializable]
    public class FdiAlreadyOpenedNonModalException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedNonModalException"/> class.
        /// </summary>
        public FdiAlreadyOpenedNonModalException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedNonModalException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiAlreadyOpenedNonModalException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedNonModalException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiAlreadyOpenedNonModalException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedNonModalException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiAlreadyOpenedNonModalException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
