using System.Net;

namespace UpdateErrors
{
    /// <summary>
    /// Error the update server answered with.
    /// </summary>
    public class UpdateServerException : HttpExceptions.ServiceException
    {
        public UpdateServerException(string message, HttpStatusCode statusCode) : base(message, statusCode)
        {
        }
    }
}
