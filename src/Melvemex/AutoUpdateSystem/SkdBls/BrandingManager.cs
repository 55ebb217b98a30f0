using Melvemex.SharedUtilities;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    public interface IBrandingManager
    {
        BrandingInfo Current { get; }
    }

    /// <summary>
    /// Gives the branding entry of the session's localization.
    /// </summary>
    public class BrandingManager : IBrandingManager
    {
        public BrandingInfo Current
        {
            get
            {
                string key = StringResources.Get(2206);
                string localization = AppConfigHelper.Instance.Resolve<IBrandingManagerSettedEvent>(key).Localization;
                return AppConfigHelper.Instance.Resolve<AppSettings.ApplicationInfo>(key).BrandingLocalizations.GetByLocalizationKey(localization);
            }
        }
    }
}
