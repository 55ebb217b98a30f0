using System.Collections.Specialized;

namespace DorriZo.Configuration
{
    /// <summary>
    /// A named-value settings store with typed getters that fall back to a default.
    /// </summary>
    public interface ISettingsStore
    {
        ISettingsStore GetInstance();

        string GetString(string name, string defaultValue);

        bool GetBool(string name, bool defaultValue);

        int GetInt(string name, int defaultValue);

        double GetDouble(string name, double defaultValue);

        StringCollection GetStringList(string name, string separators);

        void SetString(string name, string value);

        void SetBool(string name, bool value);

        void SetInt(string name, int value);

        void SetDouble(string name, double value);

        void SetStringList(string name, StringCollection value);
    }
}
