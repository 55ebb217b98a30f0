namespace DorriZo
{
    /// <summary>
    /// File extensions handed to Path.ChangeExtension.
    /// </summary>
    public static class FileExtension
    {
        public const string Empty = "";
    }
}
