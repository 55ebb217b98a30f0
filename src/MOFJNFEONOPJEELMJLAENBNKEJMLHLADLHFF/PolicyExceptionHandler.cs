using System;

namespace MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF
{
    /// <summary>
    /// Handles an exception by the named policy: hands on to ExceptionHandling.ExceptionHandler.
    /// </summary>
    public static class PolicyExceptionHandler
    {
        public static void Handle(string policyName, Exception exception)
        {
            ExceptionHandling.ExceptionHandler.Handle(policyName, exception);
        }
    }
}
