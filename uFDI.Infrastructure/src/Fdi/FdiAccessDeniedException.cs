using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception where access to a resource was denied.
    /// </summary>
    [Serializable]
    public class FdiAccessDeniedException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAccessDeniedException"/> class.
        /// </summary>
        public FdiAccessDeniedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAccessDeniedException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiAccessDeniedException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAccessDeniedException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiAccessDeniedException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiAccessDeniedException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiAccessDeniedException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
