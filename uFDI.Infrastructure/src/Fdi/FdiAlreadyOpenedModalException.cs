using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when a modal UI is already opened.
    /// </summary>
    [Serializable]
    public class FdiAlreadyOpenedModalException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedModalException"/> class.
        /// </summary>
        public FdiAlreadyOpenedModalException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedModalException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiAlreadyOpenedModalException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedModalException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiAlreadyOpenedModalException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyOpenedModalException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiAlreadyOpenedModalException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
