namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Properties
{
    /// <summary>
    /// The language the configurator's texts are shown in.
    /// </summary>
    public static class AnyLanguageManager
    {
        public static string LanguageCurrent { get; set; }
    }
}
