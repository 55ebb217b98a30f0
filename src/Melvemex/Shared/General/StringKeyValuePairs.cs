using System.Collections.Generic;
using System.Text;

namespace Melvemex.Shared.General
{
    /// <summary>
    /// Text values by key, read and written as one text: a line "key=value" per pair.
    /// </summary>
    public class StringKeyValuePairs : Dictionary<string, string>
    {
        public string get_Values(string key)
        {
            return TryGetValue(key, out string value) ? value : string.Empty;
        }

        public void set_Values(string key, string value)
        {
            this[key] = value;
        }

        public string Text
        {
            get
            {
                var text = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in this)
                {
                    text.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
                }
                return text.ToString();
            }
            set
            {
                Clear();
                foreach (string line in (value ?? string.Empty).Split('\n'))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        this[line.Substring(0, separator)] = line.Substring(separator + 1);
                    }
                }
            }
        }
    }
}
