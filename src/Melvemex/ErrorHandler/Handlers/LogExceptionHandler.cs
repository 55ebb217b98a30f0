/*
 * Formats the handled exception with a timestamp into one string, passes it to a caller-supplied
 * log action, and returns the exception unchanged.
 */
using System;
using System.Globalization;

using static System.Reflection.Assembly;

using DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC = ExceptionHandling.IExceptionHandler;
using FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA;
using CALVARA;
using Strings = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;
namespace Melvemex.ErrorHandler.Handlers
{
    public class LogExceptionHandler : DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
    {
        private readonly Action<string> _log;
        public LogExceptionHandler(Action<string> log)
        {
            if (log == null)
            {
                throw new System.ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266786));
            }
            _log = log;
        }
        public System.Exception HandleException(System.Exception exception, System.Guid handlingInstanceId)
        {
            WriteLog(exception);
            return exception;
        }
        private void WriteLog(System.Exception exception)
        {
            // Errors in formatting or in the log action are discarded, so logging never replaces
            // the handled exception.
            try
            {
                // Uses the same format string as the error log timestamp in ErrataGardenHandler,
                // with invariant culture so the output does not vary by locale.
                var timestamp = string.Format(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(265854), DateTime.Now.ToString(CultureInfo.InvariantCulture));
                _log(string.Format(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266824), timestamp, ExceptionUtility.FormatExceptionDetails(exception)));
            }
            catch { }
        }
    }
}
