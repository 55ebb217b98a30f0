using System;

namespace HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL
{
    /// <summary>
    /// An error the sign-in provider reported.
    /// </summary>
    public class SignInErrorException : Exception
    {
        public SignInErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
