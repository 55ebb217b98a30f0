using System.Collections.Generic;

namespace ClientServices
{
    /// <summary>
    /// What a command has to tell the user once it is done, such as parts it could not place.
    /// </summary>
    public class SwitchRangeConfiguratorFeedback
    {
        public List<string> Messages { get; } = new List<string>();

        public void Add(string message)
        {
            Messages.Add(message);
        }
    }
}
