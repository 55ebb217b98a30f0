// Callers name the handler without its namespace, from namespaces of their own.
global using ExceptionHandler = ExceptionHandling.ExceptionHandler;

using System;
using ErrorHandling;

namespace ExceptionHandling
{
    /// <summary>
    /// Handles an exception under a policy of ErrorHandling.ErrorPolicyHandler. Without a policy (or
    /// with an empty name) the exception is handled and not rethrown ("NoLog"). A policy given as a
    /// hidden string takes its name from the add-in's config under that string.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void Handle(Exception exception)
        {
            Handle("NoLog", exception);
        }

        public static void HandleException(Exception exception)
        {
            Handle("NoLog", exception);
        }

        public static void Handle(string policyName, Exception exception)
        {
            if (policyName == string.Empty)
            {
                Handle(exception);
                return;
            }
            ErrorPolicyHandler.HandleException(AppSettings.Instance[policyName] ?? policyName, exception);
        }
    }
}
