/*
 * Holds an ordered handler chain for one exception type, plus a post-handling action. Handle runs
 * the exception through every handler in list order. Each handler receives the previous handler's
 * result and a fresh Guid that is shared by the whole run. The post-handling action then decides
 * whether to report a rethrow, throw, or report none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ErrorHandling
{
    public sealed class ExceptionPolicyEntry
    {
        public Type ExceptionType
		{ get; private set; }

        private readonly List<BPNMBILDGJGLGEEPKFEJGNFFEGPKLCMLFJEF.DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC> _handlers;

        private readonly Melvemex.ErrorHandler.Utils.PostHandlingAction _postHandlingAction;


        public ExceptionPolicyEntry(Type exceptionType, Melvemex.ErrorHandler.Utils.PostHandlingAction postHandlingAction, IEnumerable<BPNMBILDGJGLGEEPKFEJGNFFEGPKLCMLFJEF.DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC> errorHandlers = null)
        {
            if (null == exceptionType)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267240));
            }
            // A null or empty handler sequence is rejected, so every entry has at least one
            // handler.
            if (errorHandlers == null)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267270));
            }
            // ToList takes a snapshot, so later changes to the passed sequence do not alter the
            // chain.
            List<BPNMBILDGJGLGEEPKFEJGNFFEGPKLCMLFJEF.DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC> list = errorHandlers.ToList();
            if (errorHandlers == null || !list.Any())
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267270));
            }
            ExceptionType = exceptionType;
            _postHandlingAction = postHandlingAction;
            _handlers = list;
        }

        public bool Handle(Exception exceptionToHandle)
        {
            if (exceptionToHandle == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266942));
            }
            Guid acquireState = Guid.NewGuid();
            Exception exToThrowAfterwards = ExecuteHandlerChain(exceptionToHandle, acquireState);
            return IsRethrowRequired(exToThrowAfterwards);
        }

        private Exception ExecuteHandlerChain(Exception exception, Guid state)
        {
            string value = string.Empty;
            try
            {
                foreach (BPNMBILDGJGLGEEPKFEJGNFFEGPKLCMLFJEF.DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC errorHandler in _handlers)
                {
                    // The current handler's type name is recorded so that, if the handler throws,
                    // the wrapping ExceptionHandlingException's message can name it.
                    value = errorHandler.GetType().Name;
                    // Each handler's return value replaces the exception that the next handler
                    // sees.
                    exception = errorHandler.HandleException(exception, state);
                }
            }
            catch (Exception innerException)
            {
                throw new GKNKGOEGOKHIGKEOLNKNHINLLKIMLNCAPCHL.ExceptionHandlingException(string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267290), value), innerException);
            }
            return exception;
        }

        private Exception GetExceptionToThrow(Exception exception)
        {
            // A non-null chain result is thrown right here. Only a null result produces a new
            // ExceptionHandlingException for the caller to throw.
            if (exception != null)
            {
                throw exception;
            }
            return new GKNKGOEGOKHIGKEOLNKNHINLLKIMLNCAPCHL.ExceptionHandlingException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267356));
        }

        private bool IsRethrowRequired(Exception exToThrowAfterwards)
        {
            // None returns false. ThrowNewException throws the chain's result, or a new
            // ExceptionHandlingException if that result is null. Any other action returns true,
            // asking the caller to rethrow.
            if (_postHandlingAction == Melvemex.ErrorHandler.Utils.PostHandlingAction.None)
            {
                return false;
            }
            if (_postHandlingAction == Melvemex.ErrorHandler.Utils.PostHandlingAction.ThrowNewException)
            {
                throw GetExceptionToThrow(exToThrowAfterwards);
            }
            return true;
        }
    }
}
