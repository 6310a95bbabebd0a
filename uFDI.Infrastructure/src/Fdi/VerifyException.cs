using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception that specifies an error in the application logic for verification
    /// is passed while calling method or setting properties
    /// </summary>
    [Serializable]
    public class VerifyException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyException"/> class.
        /// </summary>
        public VerifyException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public VerifyException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public VerifyException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected VerifyException(SerializationInfo info, StreamingContext context)
    : base(info, context)
        {
        }
    }
}
