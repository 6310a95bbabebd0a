using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when a UI cannot be closed.
    /// </summary>
    [Serializable]
    public class FdiCannotCloseUiException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiCannotCloseUiException"/> class.
        /// </summary>
        public FdiCannotCloseUiException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiCannotCloseUiException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiCannotCloseUiException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiCannotCloseUiException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiCannotCloseUiException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiCannotCloseUiException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiCannotCloseUiException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
