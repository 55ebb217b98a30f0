using System;
using System.Globalization;

namespace Melvemex.Shared.General.Exceptions
{
    /// <summary>
    /// A parameter that was missing or invalid; the message is the error code as decimal text.
    /// </summary>
    [Serializable]
    public class EStabiParameterException : ArgumentException
    {
        public EStabiParameterException(string parameterName, long errorCode)
            : base(errorCode.ToString(CultureInfo.InvariantCulture), parameterName)
        {
            ErrorCode = errorCode;
        }

        public long ErrorCode { get; }
    }
}
