using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when there is nothing to do.
    /// </summary>
    [Serializable]
    public class FdiNothingToDoException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNothingToDoException"/> class.
        /// </summary>
        public FdiNothingToDoException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNothingToDoException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiNothingToDoException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNothingToDoException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiNothingToDoException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiNothingToDoException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiNothingToDoException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
