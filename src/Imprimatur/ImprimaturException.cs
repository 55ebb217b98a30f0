/*
 * Exception type for failures in the family repository and storage code; each constructor passes
 * its arguments to Exception unchanged and then calls ModuleGuard.Initialize.
 */
using RuntimeSupport;
using System;

namespace Imprimatur
{
    /// <summary>
    /// Exception thrown when error due to Imprimatur is found.
    /// </summary>
    public class ImprimaturException : Exception
    {
        public ImprimaturException() : base()
        {
            ModuleGuard.Initialize();
        }

        public ImprimaturException(string message)
            : base(message)
        {
            ModuleGuard.Initialize();
        }

        /// <summary>
        /// Used to wrap a lower-level failure so it stays reachable as InnerException.
        /// </summary>
        public ImprimaturException(string message, Exception innerException)
            : base(message, innerException)
        {
            ModuleGuard.Initialize();
        }
    }
}
