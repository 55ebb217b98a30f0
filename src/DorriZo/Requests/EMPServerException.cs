using System;

namespace DorriZo.Requests
{
    /// <summary>
    /// A catalogue reply that could not be saved; the message names the file.
    /// </summary>
    public class EMPServerException : Exception
    {
        public EMPServerException(string fileName, Exception innerException) : base(fileName, innerException)
        {
        }
    }
}
