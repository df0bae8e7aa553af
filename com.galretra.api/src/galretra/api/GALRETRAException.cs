using System;

namespace com.galretra.api
{
    /// <summary>
    /// Thrown by the API when a request is invalid or cannot be sent.
    /// </summary>
    public class GALRETRAException : Exception
    {
        public GALRETRAException(string message) : base(message)
        {
        }

        public GALRETRAException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
