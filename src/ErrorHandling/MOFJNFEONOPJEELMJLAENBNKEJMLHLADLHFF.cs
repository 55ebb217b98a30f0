/*
 * Routes exceptions through named handling policies held by one shared ExceptionManager. The
 * static constructor seeds two policies keyed by exception type: "Log", whose Exception entry uses
 * NotifyRethrow, and "NoLog", whose entry uses None, both handled by a DefaultExceptionHandler.
 * AddPolicy appends to the shared list and then builds a new manager over it. HandleException
 * unwraps aggregates, asks the manager under the given policy name, and rethrows when the manager
 * says so.
 */
using Melvemex.ErrorHandler;
using Melvemex.ErrorHandler.Utils;
using ExceptionHandling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
namespace ErrorHandling
{
    public class ConfiguratorException : Exception
    {
        public ConfiguratorException(string message) : base(message)
        {
        }
    }
    public static class ErrorPolicyHandler
    {
        private static readonly List<ExceptionPolicy> Policies;
        private static ExceptionManager _manager;
        static ErrorPolicyHandler()
        {
            Policies = new List<ExceptionPolicy>
        {
            new ExceptionPolicy(
                "Log",
                new List<ExceptionPolicyEntry>
                {
                    new ExceptionPolicyEntry(typeof(Exception), PostHandlingAction.NotifyRethrow, new List <IExceptionHandler>
                    {
                        new DefaultExceptionHandler()
                    })
                }.ToDictionary(e => e.ExceptionType)),
            new ExceptionPolicy(
                "NoLog",
                new List<ExceptionPolicyEntry>
                {
                     new ExceptionPolicyEntry(typeof(Exception), PostHandlingAction.None, new List<IExceptionHandler>
                    {
                        new DefaultExceptionHandler()
                    })
                }.ToDictionary(e => e.ExceptionType)),
        };
            _manager = new ExceptionManager(Policies);
        }
        public static void AddPolicy(ExceptionPolicy policy)
        {
            if (policy == null)
            {
                throw new ArgumentNullException(nameof(policy));
            }
            Policies.Add(policy);
            // The manager is replaced after every addition, so it is always built over the list as
            // it now stands.
            _manager = new ExceptionManager(Policies);
        }
        public static void HandleException(string policyName, Exception exception)
        {
            Exception innerException = exception;
            // Each pass follows InnerException, which for an AggregateException is its first inner
            // exception, so nested aggregates reduce to a single non-aggregate exception.
            while (innerException is AggregateException)
            {
                innerException = innerException.InnerException;
            }
            // A null policy name falls back to "Log".
            bool rethrow = _manager.HandleException(innerException, policyName ?? "Log", out Exception exceptionToThrow);
            if (rethrow)
            {
                if (exceptionToThrow != null)
                {
                    throw exceptionToThrow;
                }
                // With no replacement exception from the manager, the caller's original exception,
                // possibly still the aggregate, is rethrown with its stack trace kept.
                ExceptionDispatchInfo.Capture(exception).Throw();
            }
        }
    }
}
