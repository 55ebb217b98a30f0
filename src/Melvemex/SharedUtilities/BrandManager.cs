using Autodesk.Revit.ApplicationServices;
using Melvemex.AutoUpdateSystem.SkdBls;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer;

namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// Gives the add-in's windows the name of the session's branding (no window shows its icon).
    /// </summary>
    public static class BrandManager
    {
        public static void ChangeApplicationNameAndIcons(ControlledApplication application)
        {
            BrandingInfo branding = AppConfigHelper.Instance.Resolve<IBrandingManager>(StringResources.Get(2206)).Current;
            RevitHost.ApplicationName = branding.ApplicationName;
        }
    }
}
