/*
 * A lazily created singleton holds the most recent error as an EStabiException. SetErrorInfo
 * builds that exception from IErrorDetails, copying the code, five parameters, stack traces and
 * severity. GetErrorInfo hands the stored error out once and clears it. ThrowIfErrorCode and
 * ThrowStoredError turn a nonzero status code into a thrown exception that wraps the stored error,
 * or into an exception with a fixed code when nothing is stored.
 */
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using Melvemex.Shared.General.Exceptions;

namespace JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN
{
    public class ErrorContainer : IErrorContainer
    {
        private static ErrorContainer instance;
        /// <summary>
        /// The stored error is read-and-clear: GetErrorInfo empties it, so each stored error is
        /// returned or thrown at most once.
        /// </summary>
        private EStabiException lastException;
        static ErrorContainer()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        //prohibit instance, please use Instance to create a aingleton instance
        private ErrorContainer() : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            lastException = null;
        }
        public virtual void SetErrorInfo(IErrorDetails error)
        {
            if (error != null)
            {
                lastException = CreateException(error);
                lastException.StackTrace = error.StackTrace;
                lastException.TopOfStackTrace = error.TopOfStackTrace;
                lastException.ErrorServerity = error.Severity;
            }
            else
            {
                lastException = null;
            }
        }
        public virtual IErrorDetails GetErrorInfo()
        {
            EStabiException exception = lastException;
            lastException = null;
            return exception;
        }
        /// <summary>
        /// The instance is created on the first call and returned on every later one.
        /// </summary>
        public static ErrorContainer Instance()
        {
            if (ErrorContainer.instance == null)
                instance = new ErrorContainer();
            return instance;
        }
        public static void ThrowIfErrorCode(int code)
        {
            if (code != 0)
                Instance().ThrowStoredError();
        }

        public void ThrowStoredError()
        {
            // The cast yields null when nothing is stored; in that case a new exception with a
            // fixed code is thrown instead.
            EStabiException exception = GetErrorInfo() as EStabiException;
            if (exception != null)
            {
                EStabiException wrapped = CreateException(exception);
                wrapped.SetInnerException(exception);
                throw wrapped;
            }
            else
            {
                EStabiException unknown = new EStabiException(1095500354);
                throw unknown;
            }
        }

        private global::Melvemex.Shared.General.Exceptions.EStabiException CreateException(IErrorDetails error)
        {
            // Always reads parameters 0 to 4, so exactly five slots are passed regardless of how
            // many the error uses.
            object[] parameters = new object[] { error.Parameter(0), error.Parameter(1), error.Parameter(2), error.Parameter(3), error.Parameter(4) };
            global::Melvemex.Shared.General.Exceptions.EStabiException result;

            result = new global::Melvemex.Shared.General.Exceptions.EStabiException(error.ErrorCode, parameters);
            return result;
        }

    }
}
