using DictionaryServices;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Dictionary class names by id: hands on to DictionaryService.
    /// </summary>
    public class DictionaryClassNames
    {
        public static DictionaryClassNames Instance { get; } = new DictionaryClassNames();

        public string GetClassName(int classDefinitionId) => DictionaryService.Instance.GetClassDefinition(classDefinitionId)?.Name;
    }
}
