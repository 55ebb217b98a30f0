using System;

namespace HttpExceptions
{
    /// <summary>
    /// A connection failed because TLS 1.2 could not be negotiated.
    /// </summary>
    public class TlsException : Exception
    {
        public TlsException(Exception innerException) : base(innerException.Message, innerException)
        {
        }
    }
}
