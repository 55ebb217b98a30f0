using Autodesk.Revit.DB;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using Parameters;

namespace GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG
{
    /// <summary>
    /// Finds an element's parameter by key: a named key by its name, a shared one by its Guid.
    /// </summary>
    public static class PBMKNDNEPDAEJKFOPABAJLIOIIJJOBPGIBPP
    {
        public static Parameter ICEGOAOBHLKBCICOIGDBFKNEBJHMNHKLMHEL(Element element, MBGOBBBLELKJEMPIGJOAEKDMJGJDEFFBOHPG key) => element?.LookupParameter(key.Name);

        public static Parameter ICEGOAOBHLKBCICOIGDBFKNEBJHMNHKLMHEL(Element element, SharedParameterDefinition definition) => element?.get_Parameter(definition.Guid);
    }
}
