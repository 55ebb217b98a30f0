/*
 * Follow-up choices after an error is handled; None is the zero default.
 */
namespace Melvemex.ErrorHandler.Utils
{
    public enum PostHandlingAction
    {
        None,

        NotifyRethrow,

        ThrowNewException
    }
}
