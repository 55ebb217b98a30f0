using System;

namespace HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL
{
    /// <summary>
    /// A warning around the exception that the sign-in passes on to its caller.
    /// </summary>
    public class SignInWarningException : Exception
    {
        public SignInWarningException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
