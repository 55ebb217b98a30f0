using System;
using ExceptionHandlingSystem;

namespace Interaction
{
    /// <summary>
    /// Handles an exception raised in a control's event: logs and shows it instead of throwing.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void Handle(Exception exception)
        {
            exception.ShowException();
        }
    }
}
