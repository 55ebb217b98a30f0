using System.Collections.Generic;

namespace TransactionUtilsSystem
{
    /// <summary>
    /// A fixed table of key/display-text pairs that a derived class fills.
    /// </summary>
    public abstract class KeyValueDictionaryBase
    {
        public Dictionary<string, string> Entries { get; } = new Dictionary<string, string>();
    }
}
