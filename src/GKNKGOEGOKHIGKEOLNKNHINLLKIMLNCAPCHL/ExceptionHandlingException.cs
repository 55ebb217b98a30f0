using System;

namespace GKNKGOEGOKHIGKEOLNKNHINLLKIMLNCAPCHL
{
    /// <summary>
    /// Raised when an exception handler chain fails or ends without an exception to throw.
    /// </summary>
    public class ExceptionHandlingException : Exception
    {
        public ExceptionHandlingException(string message) : base(message)
        {
        }

        public ExceptionHandlingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
