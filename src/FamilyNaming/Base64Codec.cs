/*
 * Converts text to and from a Base64 form in which '+', '/' and '=' become '(', ')' and '-'.
 * Encode turns UTF-8 bytes into Base64 and then swaps the characters. Decode swaps them back
 * before decoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace FamilyNaming
{
    public static class Base64Codec
    {
        private static readonly IDictionary<char, char> Replacements;
        static Base64Codec()
        {
            Replacements = new Dictionary<char, char>()
        {
            { '+', '(' },
            { '/', ')' },
            { '=', '-' },
        };
        }
        public static string Decode(string encoded)
        {
            if (encoded == null)
            {
                throw new ArgumentNullException(nameof(encoded));
            }
            foreach (KeyValuePair<char, char> replacement in Replacements)
            {
                // Example: "aGk-" becomes "aGk=", which decodes to "hi". Convert.FromBase64String
                // throws a FormatException when the restored text is not valid Base64.
                encoded = encoded.Replace(replacement.Value, replacement.Key);
            }
            byte[] base64EncodedBytes = Convert.FromBase64String(encoded);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }
        public static string Encode(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }
            string result = Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
            foreach (KeyValuePair<char, char> replacement in Replacements)
            {
                // "hi" encodes to "aGk=" and then to "aGk-".
                result = result.Replace(replacement.Key, replacement.Value);
            }
            return result;
        }
    }
}
