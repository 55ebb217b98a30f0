using System;
using Melvemex.Shared.General.Langerr;

namespace Melvemex.Shared.General.Exceptions
{
    /// <summary>
    /// Error raised by the checks and the business layer: an EDaltavoException (message id,
    /// severity and the values the message is filled with) under the name its callers use.
    /// </summary>
    public class EStabiException : EDaltavoException
    {
        public EStabiException(int errorCode, XSeverity severity, params object[] parameters)
            : base(errorCode, severity, parameters)
        {
        }

        public EStabiException(int errorCode, params object[] parameters)
            : base(errorCode, parameters)
        {
        }

        public EStabiException(Exception innerException, int errorCode, params object[] parameters)
            : base(innerException, errorCode, parameters)
        {
        }
    }
}
