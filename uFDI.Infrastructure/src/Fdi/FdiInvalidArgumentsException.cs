using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception that arguments are invalid.
    /// </summary>
    [Serializable]
    public class FdiInvalidArgumentsException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidArgumentsException"/> class.
        /// </summary>
        public FdiInvalidArgumentsException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidArgumentsException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiInvalidArgumentsException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidArgumentsException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiInvalidArgumentsException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiInvalidArgumentsException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiInvalidArgumentsException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
