using Melvemex.Apps.PresentationFramework.MVVM;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class AboutViewModel
    {
        public RelayCommand OkCommand { get; set; }

        public RelayCommand OpenLicenceTermsLinkCommand { get; set; }
    }
}
