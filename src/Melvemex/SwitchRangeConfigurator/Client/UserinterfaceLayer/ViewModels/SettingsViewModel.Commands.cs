using Melvemex.Apps.PresentationFramework.MVVM;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class SettingsViewModel
    {
        public RelayCommand<object> ProxyPasswordChangedCommand { get; set; }

        public RelayCommand CancelCommand { get; set; }

        public RelayCommand SaveCommand { get; set; }
    }
}
