using Autodesk.Windows;
using BMBLKNFPNJEOFLKBGOCPFNJEOLEBLHAMFMKN;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;

namespace ClientServices
{
    /// <summary>
    /// The configurator's dialogs over Revit's main window: hands on to the WindowManager.
    /// </summary>
    public class DialogService : IDialogService, AppCore.IMainWindowService
    {
        private readonly WindowManager windowManager = new WindowManager(ComponentManager.ApplicationWindow);

        public SettingsViewModel ShowSettings(bool initial) => windowManager.ShowSettingsDialog(initial);

        public void ShowAbout() => windowManager.ShowAboutDialog();

        public MainViewModel ShowMainDialog(MainViewModel mainViewModel) => windowManager.ShowMainDialog(mainViewModel);

        public MainViewModel ShowDialog(MainViewModel mainViewModel) => windowManager.ShowMainDialog(mainViewModel);
    }
}
