using System;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.EventSystem
{
    /// <summary>
    /// Tells the subscribers each language the user switches to.
    /// </summary>
    public static class LanguageObserver
    {
        public static event EventHandler<string> LanguageChanged;

        public static void OnNext(string language)
        {
            LanguageChanged?.Invoke(null, language);
        }
    }
}
