using System.IO;

namespace DorriZo.Requests
{
    /// <summary>
    /// One reply of the EMP server: the file name it gives and the content.
    /// </summary>
    public class EmpStreamResponse
    {
        public string Name { get; set; }

        public Stream Stream { get; set; }
    }
}
