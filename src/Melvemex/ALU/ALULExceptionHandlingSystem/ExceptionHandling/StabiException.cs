using Melvemex.Shared.General.Exceptions;
using Melvemex.Shared.General.Langerr;

namespace Melvemex.ALU.ALULExceptionHandlingSystem.ExceptionHandling
{
    /// <summary>
    /// Errors the checks raise; an unexpected API result is an EStabiException under the API's message id.
    /// </summary>
    public static class StabiException
    {
        public static EStabiException UnexpectedCondition(int apiName)
        {
            return new EStabiException(apiName, XSeverity.CommandFatal);
        }
    }
}
