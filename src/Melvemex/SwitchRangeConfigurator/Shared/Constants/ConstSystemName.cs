namespace Melvemex.SwitchRangeConfigurator.Shared.Constants
{
    /// <summary>
    /// The key the configurator's services are registered under.
    /// </summary>
    public static class ConstSystemName
    {
        public static string SettingName => StringTable.Get(2206);
    }
}
