/*
 * Exposes to COM a factory that packs error data into an EDaltavoException, returned as
 * IExceptionInfo; the constructor runs module initialization first.
 */
using System.Runtime.InteropServices;
using Melvemex.Shared.General.Exceptions;

namespace ErrorInterop
{
    [Guid("8B715497-096F-4b6d-8FFE-96EE17042CA5")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class ExceptionInfoFactory
    {
        public ExceptionInfoFactory()
        {
            RuntimeSupport.ModuleInitializer.EnsureInitialized();
        }

        public IExceptionInfo CreateExceptionInfo(
            int errorCode,
            int severity,
            object parameter1,
            object parameter2,
            object parameter3,
            object parameter4,
            object parameter5,
            string stackTrace,
            string topOfStackTrace)
        {
            // The five values always form a five-element array, nulls included, so Count reports
            // five; stack traces and severity are set after the constructor has already built the
            // message.
            return new EDaltavoException(
                iErrorCode: errorCode,
                parameterList: new object[] { parameter1, parameter2, parameter3, parameter4, parameter5})
            {
                StackTrace = stackTrace,
                TopOfStackTrace = topOfStackTrace,
                ErrorServerity = severity,
            };
        }
    }
}
