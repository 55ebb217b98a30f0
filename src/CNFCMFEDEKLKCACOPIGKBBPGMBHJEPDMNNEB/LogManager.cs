/*
 * Gives the whole process one static front for a single IJLogger. Every logging, level-query and
 * level-setting call is passed on to CurrentLogger. On first access the logger is created as a
 * Logging.FileLogger, using double-checked locking on syncRoot together with a volatile field.
 * SetLogger can replace the logger at any time, and later calls go to the new instance.
 * InfoWithParameters is the only method that does work of its own: it checks its name/value pairs
 * and joins them into one message before handing it to Info.
 */
using Melvemex.Logger;
using System;
using System.Text;

namespace CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB
{
    public static class LogManager
    {
        /// <summary>
        /// Lock for creating and replacing the logger. It has no field initializer and is assigned
        /// in the static constructor, which the runtime runs before any member of the class is
        /// used, so it is set before any lock on it is taken.
        /// </summary>
        private static object syncRoot;
        /// <summary>
        /// Volatile so that the unlocked null check in the getter reads the latest reference
        /// written under the lock.
        /// </summary>
        private static volatile IJLogger currentLogger;

        public static IJLogger CurrentLogger
        {
            get
            {
                // The first check skips the lock, so once a logger exists no log call pays for
                // locking.
                if (currentLogger == null)
                {
                    lock (syncRoot)
                    {
                        // Two threads can both pass the outer check. This second check under the
                        // lock lets only the first create a FileLogger, so one default instance is
                        // kept.
                        if (currentLogger == null)
                        {
                            currentLogger = new Logging.FileLogger();
                        }
                    }
                }

                return currentLogger;
            }
            // The setter is private, so callers must go through SetLogger, which rejects null. It
            // takes the same lock as default creation: if SetLogger wins the race, the getter
            // finds a logger inside the lock and keeps it.
            private set
            {
                lock (syncRoot)
                {
                    currentLogger = value;
                }
            }
        }
        
        /// <summary>
        /// A null logger is rejected. A null field would make the next access quietly create a new
        /// default FileLogger instead.
        /// </summary>
        public static void SetLogger(IJLogger logger)
        {
            if (logger == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(31316));
            }

            CurrentLogger = logger;
        }

        public static void Debug(string module, string customMessage) {
            CurrentLogger.Debug(module, customMessage);
        }

        public static void Debug(string module, LogMessages messageType, string message)
        {
            CurrentLogger.Debug(module, messageType, message);
        }
        
        public static void Debug(string module, LogMessages messageType, string parameter, string value)
        {
            CurrentLogger.Debug(module, messageType, parameter, value);
        }

        public static void Error(string module, Exception e)
        {
            CurrentLogger.Error(module, e);
        }
        
        public static void Error(string module, LogMessages messageType, string message)
        {
            CurrentLogger.Error(module, messageType, message);
        }

        public static void Error(string module, string message)
        {
            CurrentLogger.Error(module, message);
        }

        public static void Fatal(string module, LogMessages messageType, string message)
        {
            CurrentLogger.Fatal(module, messageType, message);
        }

        public static void Fatal(string module, LogMessages messageType, string message, Exception ex)
        {
            CurrentLogger.Fatal(module, messageType, message, ex);
        }
        
        public static void Fatal(string module, Exception ex)
        {
            CurrentLogger.Fatal(module, ex);
        }

        /// <summary>
        /// The level comes back through the out parameter, filled by whichever logger is current at
        /// call time.
        /// </summary>
        public static void GetLevel(out Level level)
        {
            CurrentLogger.GetLevel(out level);
        }

        public static void Info(string module, LogMessages messageType, string message)
        {
            CurrentLogger.Info(module, messageType, message);
        }

        public static void Info(string module, string customMessage)
        {
            CurrentLogger.Info(module, customMessage);
        }
        
        /// <summary>
        /// Sets the level for one module only; the overload without a module sets the logger-wide
        /// level.
        /// </summary>
        public static void SetLevel(string module, Level level)
        {
            CurrentLogger.SetModuleLevel(module, level);
        }
        
        /// <summary>
        /// The parameters are read as alternating names and values. For ("a", 1, "b", 2) the loop
        /// runs at index 0 and 2, and each pair is appended with one shared format string, taking
        /// the name as argument 0 and the value as argument 1.
        /// </summary>
        public static void InfoWithParameters(string module, LogMessages messageType, string message, params object[] parameters)
        {
            // Enum.IsDefined rejects values cast from integers that match no named member of
            // LogMessages.
            if (!Enum.IsDefined(typeof(LogMessages), messageType))
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253724));
            }

            // Both a null array and an empty array end here with ArgumentNullException.
            if (parameters == null || parameters.Length == 0)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(221540));
            }

            // An odd count would leave a name without a value. Rejecting it keeps parameters[index
            // + 1] in range inside the loop.
            if (parameters.Length % 2 != 0)
            {
                throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(221540));
            }

            // A null message is treated as empty, so the text starts with the fixed separator that
            // follows.
            StringBuilder stringBuilder = new StringBuilder(message ?? string.Empty);
            stringBuilder.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402));
            
            for (int index = 0; index < parameters.Length; index += 2)
            {
                stringBuilder.AppendFormat(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253750), parameters[index], parameters[index + 1]);
            }

            string customMessage = stringBuilder.ToString();
            // Routes through Info, so the message reaches whichever logger is current at that
            // moment.
            Info(module, messageType, customMessage);
        }

        public static void SetLevel(Level level)
        {
            CurrentLogger.SetLevel(level);
        }
        
        public static void Warning(string module, LogMessages messageType, string message)
        {
            CurrentLogger.Warning(module, messageType, message);
        }
        
        public static void Warning(string module, string message)
        {
            CurrentLogger.Warning(module, message);
        }

        /// <summary>
        /// Calls a helper first and only then creates syncRoot.
        /// </summary>
        static LogManager()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            syncRoot = new object();
        }
    }
    
}
