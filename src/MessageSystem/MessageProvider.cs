/*
 * Looks up localized message text by numeric code or by key. Each method validates the code or
 * key, the language and the parameters, then delegates to MessageRepository. Lookups by key and by
 * code with parameters pass the result through PurifyMessage; the plain code lookup returns the
 * text unchanged.
 */
using Localization;
using RuntimeSupport;
using StringProtection;
using Validation;
using System;
namespace MessageSystem
{
    public class MessageProvider : MessageProviderBase
    {
        public MessageProvider() : base()
        {
            ModuleGuard.Initialize();
        }
        public string Get(int code, string language)
        {
            // Codes start at 1; zero and negative codes are rejected before the language is
            // checked.
            if (code <= 0)
            {
                throw new ArgumentOutOfRangeException(StringVault.Get(62392));
            }

            Validator.CheckLanguage(language);

            return MessageRepository
                .GetMessage(language, code);
        }

        public string Get(string key, string language)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentNullException(StringVault.Get(7610));
            }

            Validator.CheckLanguage(language);

            return PurifyMessage(MessageRepository
                .GetMessageByKey(language, key));
        }

        public string Get(int code, string language, params object[] parameters)
        {
            if (code <= 0)
            {
                throw new ArgumentOutOfRangeException(StringVault.Get(62392));
            }

            // A null parameter array is rejected, but an empty one is allowed.
            if (parameters == null)
            {
                throw new ArgumentNullException(StringVault.Get(221540));
            }

            Validator.CheckLanguage(language);

            return PurifyMessage(MessageRepository
                .GetMessage(language, code, parameters));
        }
        /// <summary>
        /// Removes only the first '&amp;', so "&amp;Save &amp;&amp; Close" becomes "Save &amp;&amp;
        /// Close". Null, empty or whitespace messages are returned unchanged.
        /// </summary>
        protected static string PurifyMessage(string message)
        {
            string pMessage = message;
            if (!string.IsNullOrWhiteSpace(message))
            {
                int idx = message.IndexOf('&');
                if (idx > -1)
                {
                    pMessage = message.Remove(idx, 1);
                }
            }

            return pMessage;
        }
    }
}
