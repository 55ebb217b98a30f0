using System;

namespace STLL.PreCommitted.UserInteraction.Abstraction.Interfaces
{
    /// <summary>
    /// Runs a time-consuming action while telling the user what is being done.
    /// </summary>
    public interface IPrioritizedMonitorFeedback
    {
        T Execute<T>(string text, Func<T> action);
    }
}
