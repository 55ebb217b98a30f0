/*
 * Installer event whose action is Installer; its installation type and status are fixed by the
 * constructor and cannot change afterwards, while the bundle name may be set later.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public class AppInstallerEventModel : AppEventModel
    {
        public AppInstallerEventModel(AppInstallationType installationType, AppInstallationStatus installationStatus)
            : base(AppEventType.Installer)
        {
            InstallationType = installationType;
            InstallationStatus = installationStatus;
        }

        public AppInstallationType InstallationType { get; }

        public AppInstallationStatus InstallationStatus { get; }

        public string BundleName { get; set; }
    }
}
