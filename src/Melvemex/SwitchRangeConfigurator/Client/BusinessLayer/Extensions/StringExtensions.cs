using System;
using System.Linq;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The parts between the separators, each trimmed; empty parts are dropped.
        /// </summary>
        public static string[] SplitAndTrim(this string text, char[] separators)
        {
            return text.Split(separators, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Trim()).Where(part => part.Length > 0).ToArray();
        }
    }
}
