using System;
using System.Runtime.InteropServices;

namespace Melvemex.Logger
{
    /// <summary>
    /// Levels of logging. Should be used whenever logging an event.
    /// </summary>
    [ComVisible(true)]

    [Guid("84F1AFAF-0137-4241-842E-4773A4BC4117")]
    public enum Level
    {
        /// <summary>
        /// Used for general application flow messages.
        /// </summary>
        Info,

        /// <summary>
        /// Used when debugging the application.
        /// </summary>
        Debug,

        /// <summary>
        /// Used whenever an application's functionality is impacted. By default, user will be notified.
        /// </summary>
        Error,

        /// <summary>
        /// Critical errors that cause the currrent thread (and therefore possibly entire appliation) to abort.
        /// </summary>
        Fatal,

        /// <summary>
        /// Log messages with all levels.
        /// </summary>
        All
    }
}
