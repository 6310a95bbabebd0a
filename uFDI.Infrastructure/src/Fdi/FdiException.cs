using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for logical error of FDI Client usage.
    /// </summary>
    [Serializable]
    public class FdiException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiException"/> class.
        /// </summary>
        public FdiException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}
