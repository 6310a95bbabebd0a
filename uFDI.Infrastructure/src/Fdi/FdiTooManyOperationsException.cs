using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when too many operations are attempted to be performed.
    /// </summary>
    [Serializable]
    public class FdiTooManyOperationsException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManyOperationsException"/> class.
        /// </summary>
        public FdiTooManyOperationsException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManyOperationsException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiTooManyOperationsException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManyOperationsException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiTooManyOperationsException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiTooManyOperationsException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiTooManyOperationsException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
