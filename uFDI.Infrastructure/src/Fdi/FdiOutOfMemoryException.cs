using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when there is insufficient memory.
    /// </summary>
    [Serializable]
    public class FdiOutOfMemoryException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiOutOfMemoryException"/> class.
        /// </summary>
        public FdiOutOfMemoryException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiOutOfMemoryException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiOutOfMemoryException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiOutOfMemoryException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiOutOfMemoryException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiOutOfMemoryException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiOutOfMemoryException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
