/*
 * Starts and stops the add-in inside Revit. Revit first constructs the class, which runs the
 * shared runtime initializer, and then calls OnStartup. OnStartup fills one ApplicationInfo with
 * names, language maps, an update address and four per-culture branding sets built from embedded
 * images. It then sets up logging, registers that object and hands control to the lifecycle
 * controller. OnShutdown returns whatever the same controller returns. The logger and the registry
 * entry both exist before ApplicationController.Startup runs, so anything that call reaches can
 * use them.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using System.IO;
using System.Drawing;
using Autodesk.Revit.UI;
using System.Reflection;
using Autodesk.Revit.DB;

namespace Melvemex.SwitchRangeConfigurator.Client.DorriZo.UL
{
    /// <summary>
    /// Revit reads these attributes; the manual modes mean code run by the add-in opens its own
    /// transactions and requests regeneration itself.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    public class DRAVEVIOExternalApplication : IExternalApplication
    {
        /// <summary>
        /// From IExternalApplication.
        /// Executed when the Revit user unloads the add-in.
        /// </summary>
        /// <param name="application">Represents the user interface for Revit.</param>
        /// <returns>Returns the status of the external application.</returns>
        public Result OnShutdown(UIControlledApplication application)
        {
            // The lifecycle controller's Result is passed back unchanged, so the controller
            // decides whether shutdown succeeded.
            return Lifecycle.ApplicationController.Shutdown(application);
        }

        /// <summary>
        /// From IExternalApplication.
        /// Executed when the Revit user loads the add-in.
        /// </summary>
        /// <param name="application">Represents the user interface for Revit.</param>
        /// <returns>Returns the status of the external application.</returns>
        public Result OnStartup(UIControlledApplication application)
        {
            // The logos and icons below come from this assembly's manifest resources; a name with
            // no matching resource yields a null stream.
            Assembly executingAssembly = Assembly.GetExecutingAssembly();

            // Languages maps each culture key to the key it resolves to: nl-NL resolves to nl-BE,
            // and the other keys map to themselves. Localizations has its own entry for en-US,
            // nl-NL, nl-BE and fr-FR, but none for xx-XX.
            AppSettings.ApplicationInfo appInfo = new AppSettings.ApplicationInfo
            {
                AppGenericName = "DorriZo",
                AppGuid = "DorriZo-ULBDC5DE-BB8FP9DL-EC10-1C6A",
                ErrataGardenAppName = "DRAVEVIOErrataGarden.exe",
                ClientId = Guid.Empty.ToString(),
                ClientSecret = Guid.Empty.ToString(),
                GoogleAnalyticsAppName = "DRAVEVIO De Switch Range Configurator",
                Languages = new Dictionary<string, string>{ { "en-US", "en-US" }, { "nl-NL", "nl-BE" }, { "nl-BE", "nl-BE" }, { "fr-FR", "fr-FR" }, { "xx-XX", "xx-XX" } },
                Localizations = new Dictionary<string, int>
                {
                    {"en-US", 1397882958}, {"nl-NL",1397882962}, {"nl-BE",1397883145}, {"fr-FR",1397883048}
                },
                IsPilot = false

            };

            // IsPilot is set to false in the initializer just above, so the second string is the
            // one taken; changing IsPilot there selects the first.
            appInfo.AutoUpdateUrl = appInfo.IsPilot ? "JPJAHEDBOFKMNNCJDIBJGMGIJBLFMFBEGODK.MCLACAKBKCKCAKJDKMODAPOOGPING" : "LJEJLAJCCMOGGBLHCBKHFOKGHHKJFPBGCODD.PBJMPIKICFCDFMEEJIHCLHJCMOPNIDLFEIBNB";

            // Shared branding images: logo32 feeds RibbonLogo, logo64 feeds RibbonIcon, and icon
            // feeds ApplicationIcon.
            Stream logo = executingAssembly.GetManifestResourceStream("GCFBOBODPCNJJIKCKMHKBLENCDILFCPMOFLG.PIMCKAINDPLMAPBENMMNEFGAIAPLNLMABONE");
            Stream logo32 = executingAssembly.GetManifestResourceStream("GFGMGPOHLNIAAEGNLHEEIFJDIKHLKEOIFCHD.IPGJBDLACFMOBOBKHKGDDAKNCMBHNEBAMDNC");
            Stream logo64 = executingAssembly.GetManifestResourceStream("DHCJMLGGDLFHAMJAFCDGLDDEEMNHBAOJGGOP.ADKEIMOKAEKBNCAMOPCJNGJONNAJIKMBEHLDG");
            Stream icon = executingAssembly.GetManifestResourceStream("BPKDABEPIJFLDAPGEAJGJAKIBHDPHINJJGKD.IJDIAHKHAAGPPPEGJLKEBIJEPKDJFBFEIJCA");

            // en-US, nl-BE and fr-FR get identical content apart from LocalizationKey.
            AppSettings.BrandingLocalization enBrandingLocalization = new AppSettings.BrandingLocalization
            {
                LocalizationKey = "en-US",
                ApplicationName = "DorriZo",
                Logo = ImageTools.ImageLoader.LoadLogo(logo),
                RibbonLogo = Image.FromStream(logo32),
                RibbonIcon = Image.FromStream(logo64),
                RibbonAppName = "DRAVEVIO De Switch Range Configurator",
                ApplicationIcon = ImageTools.ImageLoader.LoadIcon(icon),
            };
            // Entries are appended in the order en-US, nl-BE, fr-FR, nl-NL. BrandingLocalizations
            // is not assigned here, so ApplicationInfo has to supply the collection.
            appInfo.BrandingLocalizations.Add(enBrandingLocalization);

            // The logo stream is fetched again for each culture, while the same logo32, logo64 and
            // icon stream objects are passed to all three entries.
            logo = executingAssembly.GetManifestResourceStream("GCFBOBODPCNJJIKCKMHKBLENCDILFCPMOFLG.PIMCKAINDPLMAPBENMMNEFGAIAPLNLMABONE");
            AppSettings.BrandingLocalization nlBEBrandingLocalization = new AppSettings.BrandingLocalization
            {
                LocalizationKey = "nl-BE",
                ApplicationName = "DorriZo",
                Logo = ImageTools.ImageLoader.LoadLogo(logo),
                RibbonLogo = Image.FromStream(logo32),
                RibbonIcon = Image.FromStream(logo64),
                RibbonAppName = "DRAVEVIO De Switch Range Configurator",
                ApplicationIcon = ImageTools.ImageLoader.LoadIcon(icon),
            };
            appInfo.BrandingLocalizations.Add(nlBEBrandingLocalization);

            logo = executingAssembly.GetManifestResourceStream("GCFBOBODPCNJJIKCKMHKBLENCDILFCPMOFLG.PIMCKAINDPLMAPBENMMNEFGAIAPLNLMABONE");
            AppSettings.BrandingLocalization frFRBrandingLocalization = new AppSettings.BrandingLocalization
            {
                LocalizationKey = "fr-FR",
                ApplicationName = "DorriZo",
                Logo = ImageTools.ImageLoader.LoadLogo(logo),
                RibbonLogo = Image.FromStream(logo32),
                RibbonIcon = Image.FromStream(logo64),
                RibbonAppName = "DRAVEVIO De Switch Range Configurator",
                ApplicationIcon = ImageTools.ImageLoader.LoadIcon(icon),
            };
            appInfo.BrandingLocalizations.Add(frFRBrandingLocalization);

            // nl-NL is the only culture with its own four images, read from separate resources and
            // wired into the same four properties.
            Stream logoAfrikaansenederlands = executingAssembly.GetManifestResourceStream("BPKDABEPIJFLDAPGEAJGJAKIBHDPHINJJGKD.MKGDMOFKMBGFLHCAKCBAMLKMPAIJLHLEGCBI");
            Stream logoAfrikaansenederlands32 = executingAssembly.GetManifestResourceStream("GHCMLJBHOOBMBKMOJGKOEFKIDKANMJLCGBIF.JFLBPOIOIGBBHCMMJCPJOIGAMFENKGNCNNDA");
            Stream logoAfrikaansenederlands64 = executingAssembly.GetManifestResourceStream("HOFNJECDAGIEGBIDEDKFPBPLMJIAKJCJHGOM.CJLLDLJEBJMFKGIJPBKNIHIANONMMGKIKPHL");
            Stream iconAfrikaansenederlands = executingAssembly.GetManifestResourceStream("ONEFFFGACBONMPPPFFLDAJOKNOPLKJHPFMHC.OBMHMILIMNLDBNOHCHLMJLGLMOLKHEOHNDIJ");

            AppSettings.BrandingLocalization nlNLBrandingLocalization = new AppSettings.BrandingLocalization
            {
                LocalizationKey = "nl-NL",
                ApplicationName = "DorriZo",
                Logo = ImageTools.ImageLoader.LoadLogo(logoAfrikaansenederlands),
                RibbonLogo = Image.FromStream(logoAfrikaansenederlands32),
                RibbonIcon = Image.FromStream(logoAfrikaansenederlands64),
                RibbonAppName = "DRAVEVIO De Switch Range Configurator",
                ApplicationIcon = ImageTools.ImageLoader.LoadIcon(iconAfrikaansenederlands),
            };
            appInfo.BrandingLocalizations.Add(nlNLBrandingLocalization);

            // Logs go to %AppData%\Melvemex\DorriZo\Update, so the folder follows
            // AppGenericName.
            Logging.LoggerSetup.Initialize(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                                       @"Melvemex",
                                                       appInfo.AppGenericName,
                                                       "Update",
                                                       "LOG_FILE_NAME"), Melvemex.Logger.Level.Info);

            // Registration comes after logging is set up and before Startup, and stores appInfo
            // under the ApplicationInfo type with a key read from the string resources.
            Licensing.ApplicationRegistry.Instance.Register(StringResources.Get(2206), typeof(AppSettings.ApplicationInfo), appInfo);

            // The controller's Result becomes the add-in's startup Result, so the controller
            // decides whether Revit sees a successful start.
            return Lifecycle.ApplicationController.Startup(application);
        }


        /// <summary>
        /// Non generated constructor of External Application.
        /// </summary>
        public DRAVEVIOExternalApplication()
        {
            // Revit constructs the instance before it calls OnStartup, so this initialization runs
            // before all of the startup work above.
            RuntimeSupport.RuntimeInitializer.Initialize();
        }
    }
}
