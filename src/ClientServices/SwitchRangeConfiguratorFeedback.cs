using System.Collections.Generic;

namespace ClientServices
{
    /// <summary>
    /// What a command has to tell the user once it is done, such as parts it could not place; the
    /// placement's long steps run through it.
    /// </summary>
    public class SwitchRangeConfiguratorFeedback : LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE.IRevitComponentManager
    {
        public List<string> Messages { get; } = new List<string>();

        public void Add(string message)
        {
            Messages.Add(message);
        }

        public T Execute<T>(string text, System.Func<T> action)
        {
            return action();
        }
    }
}
