using System.Globalization;
using Melvemex.FunctionLibrary.Localization.Core;

namespace Cultures
{
    /// <summary>
    /// The culture of the add-in's language, which the commands run under while they show the
    /// configurator.
    /// </summary>
    public static class CultureProvider
    {
        public static CultureInfo ApplicationCulture => string.IsNullOrEmpty(TranslationManager.LanguageCurrent)
            ? CultureInfo.CurrentUICulture
            : CultureInfo.GetCultureInfo(TranslationManager.LanguageCurrent);
    }
}
