using System.Configuration;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer;

/// <summary>
/// The add-in's own settings, read from its config file beside the assembly, and the names the
/// start uses for the application and branding configuration.
/// </summary>
public class AppSettings
{
    private static AppSettings instance;

    private readonly KeyValueConfigurationCollection settings;

    private AppSettings()
    {
        settings = ConfigurationManager.OpenExeConfiguration(typeof(AppSettings).Assembly.Location).AppSettings.Settings;
    }

    public static AppSettings Instance => instance ??= new AppSettings();

    /// <summary>
    /// Null when the config file has no such key.
    /// </summary>
    public string this[string key] => settings[key]?.Value;

    /// <summary>
    /// A list setting: its values separated by ','; empty when the key is missing or blank.
    /// </summary>
    public string[] GetList(string key) => (this[key] ?? string.Empty).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

    public class ApplicationInfo : ApplicationConfiguration
    {
    }

    public class BrandingLocalization : BrandingInfo
    {
    }
}
