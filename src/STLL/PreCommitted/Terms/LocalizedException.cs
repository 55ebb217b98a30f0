using System;

namespace STLL.PreCommitted.Terms.Abstraction.Interfaces
{
    /// <summary>
    /// An error whose text is the text id with its arguments, keeping the original message and cause.
    /// </summary>
    public class LocalizedException : Exception
    {
        public LocalizedException(int textId, string message, Exception innerException, params object[] arguments) : base(message, innerException)
        {
            TextId = textId;
            Arguments = arguments;
        }

        public int TextId { get; }

        public object[] Arguments { get; }
    }
}
