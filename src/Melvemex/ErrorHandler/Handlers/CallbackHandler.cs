/*
 * Passes each handled exception to a caller-supplied action and returns the same exception
 * unchanged. If the action throws, that failure cannot replace or stop the exception being
 * handled.
 */
using System;

using static System.Reflection.Assembly;

using DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC = ExceptionHandling.IExceptionHandler;
using CALVARA;
using Strings = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;
namespace Melvemex.ErrorHandler.Handlers
{
    public sealed class CallbackHandler : DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
    {
        private readonly Action<System.Exception> _callback;


        public CallbackHandler(Action<System.Exception> callback)
        {
            // The null check here lets InvokeCallback call _callback without checking it again.
            if (callback == null)
            {
                throw new System.ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266664));
            }
            _callback = callback;
        }
        public System.Exception HandleException(System.Exception exception, System.Guid handlingInstanceId)
        {
            InvokeCallback(exception);
            return exception;
        }
        private void InvokeCallback(System.Exception exception)
        {
            // Any exception thrown by the action is discarded, and HandleException still returns
            // the original exception.
            try
            {
                _callback(exception);
            }
            catch { }
        }
    }
}
