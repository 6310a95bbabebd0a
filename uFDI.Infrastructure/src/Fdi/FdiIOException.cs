using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception that a file operation failed.
    /// </summary>
    [Serializable]
    public class FdiIOException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiIOException"/> class.
        /// </summary>
        public FdiIOException()
        : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiIOException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiIOException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiIOException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiIOException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiIOException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiIOException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
