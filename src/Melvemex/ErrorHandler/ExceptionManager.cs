using System;
using System.Collections.Generic;
using System.Linq;
using ErrorHandling;

namespace Melvemex.ErrorHandler
{
    /// <summary>
    /// Runs an exception through the policy of the given name.
    /// </summary>
    public class ExceptionManager
    {
        private readonly List<ExceptionPolicy> _policies;

        public ExceptionManager(List<ExceptionPolicy> policies)
        {
            _policies = policies.ToList();
        }

        /// <summary>
        /// Returns whether the caller should rethrow. An exception the policy throws (a replacement)
        /// comes back in exceptionToThrow.
        /// </summary>
        public bool HandleException(Exception exception, string policyName, out Exception exceptionToThrow)
        {
            exceptionToThrow = null;
            ExceptionPolicy policy = _policies.FirstOrDefault(p => p.Name == policyName);
            if (policy == null)
            {
                throw new KeyNotFoundException(policyName);
            }
            try
            {
                return policy.HandleException(exception);
            }
            catch (Exception thrown)
            {
                exceptionToThrow = thrown;
                return true;
            }
        }
    }
}
