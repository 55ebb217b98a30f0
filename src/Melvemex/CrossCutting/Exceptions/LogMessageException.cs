using System;

namespace Melvemex.CrossCutting.Exceptions
{
    /// <summary>
    /// An exception whose message is meant for the user: callers pass it on instead of logging it.
    /// </summary>
    public class LogMessageException : Exception
    {
        public LogMessageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
