using System.IO;

namespace JJKPMDAPKNKFHFJFOFBGPOGLPCJHNCDHOBEO
{
    /// <summary>
    /// A file downloaded from the catalogue: the open response stream and the name from the
    /// Content-Disposition header. Both are null for an empty (204) answer.
    /// </summary>
    public class DTOResourceInfo
    {
        public DTOResourceInfo(Stream stream, string fileName)
        {
            Stream = stream;
            FileName = fileName;
        }

        public Stream Stream { get; }

        public string FileName { get; }
    }
}
