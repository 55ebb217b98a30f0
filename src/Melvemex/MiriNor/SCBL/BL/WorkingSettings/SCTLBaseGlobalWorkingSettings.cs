namespace Melvemex.MiriNor.SCBL.BL.WorkingSettings
{
    /// <summary>
    /// The working settings that hold for every project, from the add-in's config.
    /// </summary>
    public class SCTLBaseGlobalWorkingSettings
    {
        private static SCTLBaseGlobalWorkingSettings instance;

        public static SCTLBaseGlobalWorkingSettings Instance()
        {
            return instance ??= new SCTLBaseGlobalWorkingSettings();
        }

        /// <summary>
        /// Whether the project settings are read without a project; off unless the config says so.
        /// </summary>
        public bool EnableAccessWithoutProject()
        {
            return bool.TryParse(AppSettings.Instance["EnableAccessWithoutProject"], out bool value) && value;
        }
    }
}
