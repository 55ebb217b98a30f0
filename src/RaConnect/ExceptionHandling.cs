using System;
using System.Threading;
using System.Windows.Forms;

namespace RaConnect
{
    /// <summary>
    /// Zentrale Fehlerbehandlung des Clients
    /// </summary>
    public class ExceptionHandling
    {
        public ExceptionHandling()
        {
            // Do the Guard thing
            Protection.Guard.Verify();
        }

        /// <summary>
        /// Handler, der alle Fehler behandelt; ohne Zuweisung wird der Standard-Handler verwendet
        /// </summary>
        public static IExceptionsHandler ExceptionsHandler
        {
            get
            {
                // While no handler is assigned, or after null is assigned, the default handler is
                // used, so this getter never returns null.
                if (exceptionsHandler == null)
                {
                    exceptionsHandler = defaultExceptionsHandler;
                }

                return exceptionsHandler;
            }
            set
            {
                exceptionsHandler = value;
            }
        }

        /// <summary>
        /// Behandelt einen Fehler über den aktuellen ExceptionsHandler
        /// </summary>
        /// <param name="a">Der zu behandelnde Fehler</param>
        public static void HandleException(Exception a)
        {
            ExceptionsHandler.HandleException(a);
        }

        /// <summary>
        /// Behandelt einen Fehler über den aktuellen ExceptionsHandler
        /// </summary>
        /// <typeparam name="TResult">Der Rückgabetyp der Funktion</typeparam>
        /// <param name="a">Der zu behandelnde Fehler</param>
        /// <param name="b">Die an den Handler übergebene Funktion</param>
        public static void HandleException<TResult>(Exception a, Func<TResult> b)
        {
            ExceptionsHandler.HandleException(a, b);
        }

        /// <summary>
        /// Stellt sicher, dass alle auftretenden Fehler im Client an den ExceptionsHandler weitergeleitet werden und nicht zu einem Programmabsturz führen
        /// </summary>
        public void Install()
        {
            InstallHandlers();
        }

        /// <summary>
        /// Stellt sicher, dass alle auftretenden Fehler im Client an den ExceptionsHandler weitergeleitet werden und nicht zu einem Programmabsturz führen
        /// </summary>
        public static void InstallHandlers()
        {
            // WinForms accepts these two settings only before the first window is created and
            // throws otherwise, so the flag makes later calls skip them and only renew the event
            // subscriptions.
            if (!isApplicationConfigured)
            {
                // CatchException sends UI-thread exceptions to Application.ThreadException instead
                // of letting them reach the AppDomain-wide event.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.SetCompatibleTextRenderingDefault(false);
                isApplicationConfigured = true;
            }

            // Removing before adding keeps exactly one subscription per event, so repeated
            // InstallHandlers calls never make one exception reach the handler twice.
            Application.ThreadException -= OnThreadException;
            Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        static ExceptionHandling()
        {
            // Do the Guard thing
            Protection.Guard.Verify();
            // Created once per AppDomain and never replaced; the ExceptionsHandler getter falls
            // back to it.
            defaultExceptionsHandler = new DefaultExceptionsHandler();
        }

        /// <summary>
        /// Der Standard-Exception-Handler als Einsprungspunkt
        /// </summary>
        private static void OnUnhandledException(object a, UnhandledExceptionEventArgs b)
        {
            HandleException((Exception)b.ExceptionObject);
        }

        private static void OnThreadException(object a, ThreadExceptionEventArgs b)
        {
            HandleException(b.Exception);
        }

        private static IExceptionsHandler exceptionsHandler;
        private static bool isApplicationConfigured;
        private static readonly IExceptionsHandler defaultExceptionsHandler;
    }
}
