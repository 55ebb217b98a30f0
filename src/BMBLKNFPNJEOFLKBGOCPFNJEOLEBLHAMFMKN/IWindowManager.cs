using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;

namespace BMBLKNFPNJEOFLKBGOCPFNJEOLEBLHAMFMKN
{
    /// <summary>
    /// The configurator's dialogs: about, settings and the main dialog, each shown modally.
    /// </summary>
    public interface IWindowManager
    {
        void ShowAboutDialog();

        SettingsViewModel ShowSettingsDialog(bool IS2saved);

        MainViewModel ShowMainDialog(MainViewModel mainViewModel);
    }
}
