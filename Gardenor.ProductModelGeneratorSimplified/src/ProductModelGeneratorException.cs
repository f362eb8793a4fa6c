/*
 * Declares the application's own exception type with the standard Exception constructors, so
 * callers can catch it apart from other errors.
 */
using System;
using System.Runtime.Serialization;

namespace Gardenor.ProductModelGeneratorSimplified
{
    [Serializable]
    internal class ProductModelGeneratorException : Exception
    {
        public ProductModelGeneratorException()
        {
        }

        public ProductModelGeneratorException(string message) : base(message)
        {
        }

        public ProductModelGeneratorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception during deserialization.
        /// </summary>
        protected ProductModelGeneratorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
