using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;

namespace ClientServices
{
    /// <summary>
    /// The settings and about dialogs as the side menu opens them.
    /// </summary>
    public interface IDialogService
    {
        SettingsViewModel ShowSettings(bool initial);

        void ShowAbout();
    }
}
