using Melvemex.Shared.General.Exceptions;

namespace Melvemex.Shared.General.Localization
{
    /// <summary>
    /// The error the language texts are waiting to report, if any; an error handler reports it in
    /// place of the exception it caught.
    /// </summary>
    public class LANGUAGE_CONSTANTS
    {
        private static readonly LANGUAGE_CONSTANTS instance = new LANGUAGE_CONSTANTS();

        private EDaltavoException currentDaltavoException;

        public static LANGUAGE_CONSTANTS Instance() => instance;

        public EDaltavoException GetCurrentDaltavoException() => currentDaltavoException;
    }
}
