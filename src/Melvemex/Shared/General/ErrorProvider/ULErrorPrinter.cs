using log4net;
using Melvemex.Shared.General.Exceptions;

namespace Melvemex.Shared.General.ErrorProvider
{
    /// <summary>
    /// Writes the full report of an error to the add-in's log: its code, message and stack trace
    /// with the context id and the dump of the variables.
    /// </summary>
    public class ULErrorPrinter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ULErrorPrinter));

        public static ULErrorPrinter Instance { get; } = new ULErrorPrinter();

        public void PrintErrorWithContextAndVariableDump(EDaltavoException exception, int context, string variableDump)
        {
            Log.Error($"{exception.ErrorCode} (context {context}): {exception.Message}{System.Environment.NewLine}{exception.StackTrace}{System.Environment.NewLine}{variableDump}");
        }
    }
}
