using System;
using Melvemex.Shared.General.Langerr;

namespace Melvemex.Shared.General.Exceptions
{
    /// <summary>
    /// Error raised by the checks and the business layer: a message id, its severity and the values
    /// the message is filled with. The text is the id's hidden string.
    /// </summary>
    [Serializable]
    public class EStabiException : Exception
    {
        public EStabiException(int errorCode, XSeverity severity, params object[] parameters)
            : this(null, errorCode, severity, parameters)
        {
        }

        public EStabiException(int errorCode, params object[] parameters)
            : this(null, errorCode, XSeverity.SEVERITY_EXCEPTION, parameters)
        {
        }

        public EStabiException(Exception innerException, int errorCode, params object[] parameters)
            : this(innerException, errorCode, XSeverity.SEVERITY_EXCEPTION, parameters)
        {
        }

        private EStabiException(Exception innerException, int errorCode, XSeverity severity, object[] parameters)
            : base(string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(errorCode), parameters ?? new object[0]), innerException)
        {
            ErrorCode = errorCode;
            Severity = severity;
            Parameters = parameters ?? new object[0];
        }

        public int ErrorCode { get; }

        public XSeverity Severity { get; }

        public object[] Parameters { get; }
    }
}
