using System;
using System.Runtime.Serialization;

namespace DorlaTo.Platform.Error
{
    /// <summary>
    /// Represents errors that occur when Exception Management blocks are terminate the exception handling process.
    /// </summary>
    /// <seealso cref="ExceptionManager"/>
    [Serializable]
    public class ExceptionHandlingException : Exception
    {
        /// <summary>
        /// Create a new <see cref="ExceptionHandlingException"/> 
        /// </summary>
        /// <seealso cref="ExceptionManager"/>
        public ExceptionHandlingException() { }

        /// <summary>
        /// Create a new <see cref="ExceptionHandlingException"/> with a message
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <seealso cref="ExceptionManager"/>
        public ExceptionHandlingException(string message)
            : base(message) { }

        /// <summary>
        /// Create a new <see cref="ExceptionHandlingException"/> with a message and an exception to describe 
        /// the previously thrown exception that could not be handled. 
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <param name="innerException">The exception that could not be handled.</param>
        /// <seealso cref="ExceptionManager"/>
        public ExceptionHandlingException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Create a new <see cref="ExceptionHandlingException"/> for the specified serialization and context.
        /// </summary>
        /// <param name="info">The serialization information associated with the exception.</param>
        /// <param name="context">The context associated with the exception.</param>
        /// <remarks>
        /// This protected constructor is used for serializing exceptions
        /// that need to be passed across application domains.
        /// </remarks>
        ///<exception cref="ArgumentNullException">when <paramref name="info"/> is <see langword="null"/>.
        ///</exception>
        ///<exception cref="SerializationException">when this exception could not be deserialized from <paramref name="info"/>.
        ///</exception>
        protected ExceptionHandlingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
