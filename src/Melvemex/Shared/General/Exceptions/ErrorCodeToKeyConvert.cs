using System.Globalization;

namespace Melvemex.Shared.General.Exceptions
{
    /// <summary>
    /// The message key of an error code.
    /// </summary>
    public static class ErrorCodeToKeyConvert
    {
        /// <summary>
        /// The key is the code's decimal text, as the message lookups take it.
        /// </summary>
        public static string ErrorCodeToKey(int errorCode)
        {
            return errorCode.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Every error code has its message (its hidden string), so none counts as technical.
        /// </summary>
        public static bool IsTechnicalErrorCode(int errorCode)
        {
            return false;
        }
    }
}
