/*
 * Supplies WPF image resources: the branding icon for the current localization, a case-insensitive
 * check against the names in the assembly's resource set, and loaders that turn a stream into a
 * BitmapFrame or a XAML DrawingImage. The name list is built on the first ContainsResource call,
 * from the culture current at that time, and is kept in a static field after that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM
{
    /// <summary>
    /// Helper class
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// Null until the first read; after that it is never rebuilt, even if CurrentCulture
        /// changes.
        /// </summary>
        private static List<string> resourcePaths;

        /// <summary>
        /// Gets the application icon.
        /// </summary>
        public static ImageSource ApplicationIcon
        {
            get
            {
                var clientApplication = IBKKGGBLGENDJOEBINJGAMNOJEKGGMEKHIEM.ServiceLocatorAccessor.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.SettingsManager>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2206));
                // The icon entry is chosen by the settings manager's Localization key; both
                // services are resolved under the same name.
                return IBKKGGBLGENDJOEBINJGAMNOJEKGGMEKHIEM.ServiceLocatorAccessor.Instance.Resolve<global::AppSettings.ApplicationInfo>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2206)).BrandingLocalizations.GetByLocalizationKey(clientApplication.Localization).ApplicationIcon;
            }
        }

        /// <summary>
        /// Gets the resource paths.
        /// </summary>
        private static IEnumerable<string> GetResourcePaths
        {
            get
            {
                if (resourcePaths == null)
                {
                    resourcePaths = new List<string>();

                    var ass = Assembly.GetExecutingAssembly();
                    // The base name is the assembly's simple name joined to a fixed suffix, the
                    // form ResourceManager uses to find embedded .resources.
                    var resources = new ResourceManager(ass.GetName().Name + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6856), ass);
                    try
                    {
                        // With createIfNotExists and tryParents set to true, the set is loaded if
                        // needed and falls back through parent cultures to the neutral resources.
                        foreach (DictionaryEntry p in resources.GetResourceSet(CultureInfo.CurrentCulture, true, true))
                        {
                            resourcePaths.Add(p.Key.ToString());
                        }
                    }
                    finally
                    {
                        // Only the key strings are copied out, so the loaded resource sets can be
                        // released right away.
                        resources.ReleaseAllResources();
                    }
                }

                return resourcePaths;
            }
        }

        public static bool ContainsResource(string path)
        {
            // The match ignores case, so "Images/Icon.png" matches a stored "images/icon.png".
            return GetResourcePaths.Any(path2 =>
                string.Equals(path2, path, StringComparison.CurrentCultureIgnoreCase));
        }

        public static BitmapFrame CreateBitmapFrame(Stream iconStream)
        {
            return BitmapFrame.Create(iconStream);
        }

        public static DrawingImage LoadDrawingImage(Stream xamlStream)
        {
            if (xamlStream == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6864));
            }

            // The as cast yields null instead of throwing when the XAML root is not a
            // DrawingImage.
            return XamlReader.Load(xamlStream) as DrawingImage;
        }
    }
}
