using System;
using System.Text;

namespace FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA
{
    /// <summary>
    /// Texts of exceptions for logs and reports.
    /// </summary>
    public static class ExceptionUtility
    {
        /// <summary>
        /// Type, message and stack trace of the exception and of every inner exception.
        /// </summary>
        public static string FormatExceptionDetails(Exception exception)
        {
            var sb = new StringBuilder();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
                if (e.StackTrace != null)
                {
                    sb.AppendLine(e.StackTrace);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The message with the handling instance id in place of its {handlingInstanceID} token.
        /// </summary>
        public static string FormatExceptionMessage(string message, Guid handlingInstanceId)
        {
            return message?.Replace("{handlingInstanceID}", handlingInstanceId.ToString());
        }
    }
}
