using System.Collections.Generic;
using DictionaryServices;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The dictionary service under its obfuscated name: hands on to DictionaryService.
    /// </summary>
    public class MJDBJCNDDDMJNHKLCJCPPEMOCLEJOEONKEBE
    {
        public static MJDBJCNDDDMJNHKLCJCPPEMOCLEJOEONKEBE Instance { get; } = new MJDBJCNDDDMJNHKLCJCPPEMOCLEJOEONKEBE();

        public DTODictionary ELDictionary => DictionaryService.Instance.ELDictionary;

        public DTOClassDefinition FKPLLIGAENNJNGCEANDKLPKLPNDAFPIFFHHP(string name) => DictionaryService.Instance.GetClassDefinition(name);

        public DTOClassDefinition KKOCBEAFDODEELGFGPFDNFFHOLKDIHDELBCF(int id) => DictionaryService.Instance.GetClassDefinition(id);

        public List<DTOPropertyDefinition> LCAFPPCMFEAFDNALKLOIHCLJACDLLMJCFNIP(DTOClassDefinition classDefinition) => DictionaryService.Instance.GetPropertyDefinitions(classDefinition);

        public List<DTOClassDefinition> ANEIAEEOOGOKFFLBEDFPNNKBBFAPNEKKGDKO(DTOClassDefinition classDefinition) => DictionaryService.Instance.GetClassHierarchy(classDefinition);
    }
}
