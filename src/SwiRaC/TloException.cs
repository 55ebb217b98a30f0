using System;

namespace SwiRaC
{
    /// <summary>
    /// TLOException
    /// </summary>
    public class TloException : Exception
    {
        /// <summary>
        /// Initialize exception.
        /// </summary>
        public TloException(string message)
            : base(message)
        {
            // Every instance checks the assembly guard before the exception is used.
            AssemblyGuard.Instance.Verify();
        }
    }
}
