using System.IO;

namespace DorriZo.Requests
{
    public static class FileDownloader
    {
        /// <summary>
        /// Writes the stream to the file, creating its folder and replacing an older file.
        /// </summary>
        public static void DownloadFile(Stream stream, string filePath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            using (FileStream file = File.Create(filePath))
            {
                stream.CopyTo(file);
            }
        }
    }
}
