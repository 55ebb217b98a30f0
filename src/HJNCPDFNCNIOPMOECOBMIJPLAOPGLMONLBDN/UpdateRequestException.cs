using System;

namespace HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN
{
    /// <summary>
    /// The update server could not be reached or answered with a failing status.
    /// </summary>
    public class UpdateRequestException : Exception
    {
        public UpdateRequestException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
