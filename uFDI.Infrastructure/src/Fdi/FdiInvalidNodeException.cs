using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception that a node is invalid.
    /// </summary>
    [Serializable]
    public class FdiInvalidNodeException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidNodeException"/> class.
        /// </summary>
        public FdiInvalidNodeException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidNodeException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiInvalidNodeException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidNodeException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiInvalidNodeException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidNodeException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiInvalidNodeException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
