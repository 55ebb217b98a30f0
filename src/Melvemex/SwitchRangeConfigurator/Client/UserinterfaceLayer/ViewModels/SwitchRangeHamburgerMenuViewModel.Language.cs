using Melvemex.FunctionLibrary.Localization.Core;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public sealed partial class SwitchRangeHamburgerMenuViewModel
    {
        /// <summary>
        /// Takes the configured language as the current one and reloads the menu's texts in it.
        /// </summary>
        private void ApplyLanguage()
        {
            TranslationManager.LanguageCurrent = _configurationModel.Language;
            InitializeProperties();
        }
    }
}
