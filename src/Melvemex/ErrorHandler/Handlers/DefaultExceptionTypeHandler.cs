/*
 * Replaces the handled exception with a new exception of a type fixed at construction. Its message
 * comes from a text provider, combined with the handling instance id by
 * ExceptionUtility.FormatExceptionMessage. The incoming exception is not passed to the new one.
 */
using System;

using static System.Reflection.Assembly;

using DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC = ExceptionHandling.IExceptionHandler;
using CALVARA;
using Strings = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP;
namespace Melvemex.ErrorHandler.Handlers
{
    public sealed class DefaultExceptionTypeHandler : DGBAFPDDFCECEMPOCNGDKFIMPCNJLDELANOC
    {
        private readonly Type _exceptionType;
        private readonly FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA.ITextProvider _messageSource;
        public DefaultExceptionTypeHandler(FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA.ITextProvider messageSource, Type exceptionType)
        {
            if (messageSource == null)
            {
                throw new System.ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266710));
            }
            if (exceptionType == null)
            {
                throw new System.ArgumentNullException(Strings.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(266742));
            }
            _messageSource = messageSource;
            _exceptionType = exceptionType;
        }
        public System.Exception HandleException(System.Exception exception, System.Guid handlingInstanceId)
        {
            // GetText is called on every HandleException call, not cached, so each result reflects
            // the provider's current text.
            return CreateException(FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA.ExceptionUtility.FormatExceptionMessage(_messageSource.GetText(), handlingInstanceId));
        }
        private System.Exception CreateException(string message)
        {
            // Activator needs a public constructor that accepts this single string argument, or
            // CreateInstance throws MissingMethodException. A type that does not derive from
            // Exception fails the cast instead.
            object[] args = new object[] { message };
            return (System.Exception)Activator.CreateInstance(_exceptionType, args);
        }
    }
}
