/*
 * Holds one output language together with the text entered for it, as a single language-and-text
 * pair. The constructor alone sets the language, while the text stays writable afterwards.
 */
using Language = Melvemex.Shared.General.LanguageSystem.NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO;


#nullable enable
namespace LanguageTexts
{
    /// <summary>
    /// The debugger shows this object as the language's Code followed by the user text.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{OutputLanguage.Code}, {UserValue}")]
    public class LanguageUserValue
    {
        private Language _outputLanguage;
        private string _userValue;

        public LanguageUserValue(Language outputLanguage, string userValue)
        {
            _outputLanguage = outputLanguage;
            _userValue = userValue;
            OutputLanguage = outputLanguage;
            UserValue = userValue;
        }

        public Language OutputLanguage { get => _outputLanguage; private set => _outputLanguage = value; }

        /// <summary>
        /// Text in the specified output language.
        /// </summary>
        public string UserValue { get => _userValue; set => _userValue = value; }

    }
}
#nullable disable
