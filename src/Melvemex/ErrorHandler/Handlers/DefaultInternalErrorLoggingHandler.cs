/*
 * Writes the handled exception's formatted details to LogFacade as an error and returns the
 * exception unchanged.
 */
using System;
using System.Reflection;

using static System.Reflection.Assembly;

using DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC = ExceptionHandling.IExceptionHandler;
using FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA;
using CALVARA;
using Strings = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;

using Melvemex.Logger;
namespace Melvemex.ErrorHandler.Handlers
{
    public class DefaultInternalErrorLoggingHandler : DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
    {
        public System.Exception HandleException(System.Exception exception, System.Guid handlingInstanceId)
        {
            LogError(exception);
            return exception;
        }
        private void LogError(System.Exception exception)
        {
            // The log source is the full display name of the assembly that holds this code.
            // Nothing catches here, so a logging failure propagates out of HandleException, unlike
            // CallbackHandler and LogExceptionHandler.
            CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogFacade.Error(Assembly.GetExecutingAssembly().GetName().ToString(), LogMessages.ERROR_FOUND, ExceptionUtility.FormatExceptionDetails(exception));
        }

    }
}
