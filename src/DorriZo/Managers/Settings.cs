namespace DorriZo.Managers
{
    /// <summary>
    /// Folder names shared by the electrical tools.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The folder under the user's application data that holds downloaded catalogue files.
        /// </summary>
        public const string SHARED_FOLDER_ELECTRICAL = @"Melvemex\Electrical";
    }
}
