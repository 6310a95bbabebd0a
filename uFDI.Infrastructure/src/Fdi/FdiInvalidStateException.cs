using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when an object is in an invalid state.
    /// </summary>
    [Serializable]
    public class FdiInvalidStateException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidStateException"/> class.
        /// </summary>
        public FdiInvalidStateException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidStateException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiInvalidStateException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidStateException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiInvalidStateException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidStateException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiInvalidStateException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
