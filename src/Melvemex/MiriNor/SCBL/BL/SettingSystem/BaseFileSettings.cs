namespace Melvemex.MiriNor.SCBL.BL.SettingSystem
{
    /// <summary>
    /// The settings databases of the project files.
    /// </summary>
    public enum BaseFileIDDatabase
    {
        SySTC_STC_CC
    }

    /// <summary>
    /// The settings of one project file, read from the add-in's config under
    /// "database.file id.section.key"; a value that is missing or can't be read gives the default.
    /// </summary>
    public class BaseFileSettings
    {
        private readonly BaseFileIDDatabase database;

        public BaseFileSettings(BaseFileIDDatabase database)
        {
            this.database = database;
        }

        public int FileID { get; set; }

        public bool GetSettingBoolean(string section, string key, bool defaultValue)
        {
            return GetSettingBoolean(section + "." + key, defaultValue);
        }

        public bool GetSettingBoolean(string key, bool defaultValue)
        {
            return bool.TryParse(Get(key), out bool value) ? value : defaultValue;
        }

        public int GetSettingEnumValue(string section, string key, int defaultValue)
        {
            return int.TryParse(Get(section + "." + key), out int value) ? value : defaultValue;
        }

        private string Get(string key)
        {
            return AppSettings.Instance[database + "." + FileID + "." + key];
        }
    }
}
