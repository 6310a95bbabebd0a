using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception that occurs the FDI Host is already locked.
    /// </summary>
    [Serializable]
    public class FdiAlreadyLockedException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyLockedException"/> class.
        /// </summary>
        public FdiAlreadyLockedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyLockedException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiAlreadyLockedException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyLockedException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiAlreadyLockedException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAlreadyLockedException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiAlreadyLockedException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
