/*
 * Reports exceptions raised around the tree list through the shared error printer or a popup, and
 * both HandleException overloads end in ReportException. An EDaltavoException with a code other
 * than 0 or -1 is printed with the optional variable dump, while other codes show a popup with its
 * message. Any other exception is merged with the pending exception from LANGUAGE_CONSTANTS when
 * one exists, or else wrapped level by level and printed.
 */
namespace DorriZo_Interface.UiUtility
{
    using System;
    using Melvemex.Shared.General.ErrorProvider;
    using Melvemex.Shared.General.Exceptions;
    using Melvemex.Shared.General.Localization;

    public class TreeListExceptionHandler : IExceptionHandler
    {
        public void HandleException(Exception exception)
        {
            ReportException(exception, null);
        }
        /// <summary>
        /// The context is evaluated inside the try, so if it or the dump throws, the error is
        /// swallowed and reporting goes on with a null dump.
        /// </summary>
        public void HandleException<TContext>(Exception exception, Func<TContext> context)
        {
            string variableDump = null;
            try
            {
                variableDump = Diagnostics.Dumper.Dump(context());
            }
            catch
            {
            }
            ReportException(exception, variableDump);
        }

        /// <summary>
        /// Each level of the chain becomes an EDaltavoException with a fixed code, the original
        /// message as its parameter and the original stack trace. Recursion stops at a null
        /// InnerException.
        /// </summary>
        private static EDaltavoException ToDaltavoException(Exception exception)
        {
            if (exception == null)
            {
                return null;
            }
            EDaltavoException result = new EDaltavoException(1095499792, new object[] { exception.Message });
            result.StackTrace = exception.StackTrace;
            result.SetInnerException(ToDaltavoException(exception.InnerException));
            return result;
        }

        private static void ReportException(Exception exception, string variableDump)
        {
            if (exception is EDaltavoException)
            {
                EDaltavoException daltavoException = exception as EDaltavoException;
                if (daltavoException.ErrorCode != -1 && daltavoException.ErrorCode != 0)
                {
                    ULErrorPrinter.Instance.PrintErrorWithContextAndVariableDump(daltavoException, -1, variableDump);
                }
                else
                {
                    SIRACPopup.showErrorPopup(daltavoException.Message);
                }
            }
            else
            {
                // A pending language-layer exception takes priority: its code, first five
                // parameters, stack top and severity are kept, and the thrown exception's stack
                // trace is placed before the pending one's.
                var current = LANGUAGE_CONSTANTS.Instance().GetCurrentDaltavoException();
                if (current != null)
                {
                    EDaltavoException combined = new EDaltavoException(current.ErrorCode, new object[] { current.Parameter(0), current.Parameter(1), current.Parameter(2), current.Parameter(3), current.Parameter(4) });
                    combined.StackTrace = exception.StackTrace + Environment.NewLine + current.StackTrace;
                    combined.TopOfStackTrace = current.TopOfStackTrace;
                    combined.ErrorServerity = current.Severity;
                    if (combined.ErrorCode != -1 && combined.ErrorCode != 0)
                    {
                        ULErrorPrinter.Instance.PrintErrorWithContextAndVariableDump(combined, -1, variableDump);
                    }
                    else
                    {
                        SIRACPopup.showErrorPopup(combined.Message);
                    }
                }
                else
                {
                    // With no pending exception, the wrapped chain is always printed, whatever its
                    // code.
                    EDaltavoException wrapped = ToDaltavoException(exception);
                    ULErrorPrinter.Instance.PrintErrorWithContextAndVariableDump(wrapped, -1, variableDump);
                }
            }
        }

        public TreeListExceptionHandler()
        {
            RuntimeGuard.Instance.Verify();
        }
    }
}
