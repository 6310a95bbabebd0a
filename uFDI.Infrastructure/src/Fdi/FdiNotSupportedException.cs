using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when a DTM does not support the keys of function option.
    /// </summary>
    [Serializable]
    public class FdiNotSupportedException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNotSupportedException"/> class.
        /// </summary>
        public FdiNotSupportedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNotSupportedException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiNotSupportedException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNotSupportedException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiNotSupportedException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNotSupportedException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiNotSupportedException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
