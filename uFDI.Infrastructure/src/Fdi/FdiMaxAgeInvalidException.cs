using System;
using System.Runtime.Serialization;

namespace Fdi
{
    /// <summary>
    /// A exception for when the value of the max age is invalid.
    /// </summary>
    [Serializable]
    public class FdiMaxAgeInvalidException : FdiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FdiMaxAgeInvalidException"/> class.
        /// </summary>
        public FdiMaxAgeInvalidException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiMaxAgeInvalidException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        public FdiMaxAgeInvalidException(string message)
        : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiMaxAgeInvalidException"/> class.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FdiMaxAgeInvalidException(string message, Exception innerException)
        : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FdiMaxAgeInvalidException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The context.</param>
        protected FdiMaxAgeInvalidException(SerializationInfo info, StreamingContext context)
 : base(info, context)
        {
        }
    }
}
