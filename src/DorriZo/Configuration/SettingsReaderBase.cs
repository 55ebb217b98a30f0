namespace DorriZo.Configuration
{
    /// <summary>
    /// Read access to a settings source: child nodes by path, values by key and its build number.
    /// </summary>
    public abstract class SettingsReaderBase
    {
        public abstract int GetChildCount(string xpath);

        public abstract string GetChildName(string xpath, int index);

        public abstract string GetValue(string key);

        public abstract int GetBuildNumber();
    }
}
