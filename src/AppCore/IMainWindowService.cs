using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;

namespace AppCore
{
    /// <summary>
    /// Shows the configurator's main dialog and hands back its view model.
    /// </summary>
    public interface IMainWindowService
    {
        MainViewModel ShowDialog(MainViewModel mainViewModel);
    }
}
