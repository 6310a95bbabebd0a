using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when an unknown exception has occurred.
    /// </summary>
    [Serializable]
    public class FdiUnexpectedErrorException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiUnexpectedErrorException"/> class.
        /// </summary>
        public FdiUnexpectedErrorException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiUnexpectedErrorException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiUnexpectedErrorException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiUnexpectedErrorException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiUnexpectedErrorException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiUnexpectedErrorException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiUnexpectedErrorException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
