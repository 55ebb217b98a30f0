using System;

namespace HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN
{
    /// <summary>
    /// The update file could not be read from the response or written to disk in time.
    /// </summary>
    public class UpdateFileException : Exception
    {
        public UpdateFileException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
