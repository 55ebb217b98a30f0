namespace DorriZo
{
    /// <summary>
    /// File extensions handed to Path.ChangeExtension.
    /// </summary>
    public static class FileExtension
    {
        /// <summary>
        /// No extension: Path.ChangeExtension drops the one there is.
        /// </summary>
        public const string Empty = null;
    }
}
