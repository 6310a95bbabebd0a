using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception if a request was cancelled.
    /// </summary>
    [Serializable]
    public class FdiRequestCancelledException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiRequestCancelledException"/> class.
        /// </summary>
        public FdiRequestCancelledException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiRequestCancelledException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiRequestCancelledException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiRequestCancelledException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiRequestCancelledException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiRequestCancelledException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiRequestCancelledException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
