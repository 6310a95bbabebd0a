using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception that the operation needs a lock be acquired before being run.
    /// </summary>
    [Serializable]
    public class FdiLockRequiredException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiLockRequiredException"/> class.
        /// </summary>
        public FdiLockRequiredException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiLockRequiredException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiLockRequiredException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiLockRequiredException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiLockRequiredException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiLockRequiredException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiLockRequiredException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
