namespace Melvemex.MEP.Localization
{
    /// <summary>
    /// Hidden strings by name: each stands for its string id.
    /// </summary>
    public enum ResourceName
    {
        SRC_ConfigurationFileName = 2116,
        SRC_SettingsFileName = 4192
    }

    public static class ResourceNameExtensions
    {
        public static string GetString(this ResourceName name)
        {
            return StringTable.Get((int)name);
        }
    }
}
