using System;

namespace Melvemex.CrossCutting.Exceptions
{
    /// <summary>
    /// Wraps the exception of a sign-in step; callers rethrow the inner one.
    /// </summary>
    public class AuthenticationAggregateException : Exception
    {
        public AuthenticationAggregateException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
