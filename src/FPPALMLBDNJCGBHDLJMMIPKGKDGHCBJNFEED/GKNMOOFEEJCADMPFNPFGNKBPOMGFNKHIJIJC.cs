using DictionaryServices;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Dictionary class names by id under another obfuscated name: hands on to DictionaryService.
    /// </summary>
    public class GKNMOOFEEJCADMPFNPFGNKBPOMGFNKHIJIJC
    {
        public static GKNMOOFEEJCADMPFNPFGNKBPOMGFNKHIJIJC Instance { get; } = new GKNMOOFEEJCADMPFNPFGNKBPOMGFNKHIJIJC();

        public string LOBFDNDEDIHOCKHHFJKJNKMDKOGPCKOMGACE(int classDefinitionId) => DictionaryService.Instance.GetClassDefinition(classDefinitionId)?.Name;
    }
}
