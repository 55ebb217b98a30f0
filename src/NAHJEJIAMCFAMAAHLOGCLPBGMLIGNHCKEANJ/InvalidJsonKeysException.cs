using System;
using System.Collections.Generic;

namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// A JSON document whose keys do not all match the allowed pattern; carries the document name
    /// and the paths of the offending keys.
    /// </summary>
    public class InvalidJsonKeysException : Exception
    {
        public InvalidJsonKeysException(string message, string name, IReadOnlyList<string> invalidKeys) : base(message)
        {
            Name = name;
            InvalidKeys = invalidKeys;
        }

        public string Name { get; }

        public IReadOnlyList<string> InvalidKeys { get; }
    }
}
