using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Element helpers under the names their callers use; hand on to ElementExtensions.
    /// </summary>
    public static class PBMKNDNEPDAEJKFOPABAJLIOIIJJOBPGIBPP
    {
        public static List<IndependentTag> MIBDMBHCNEIFEPMLKOIICMNDEPCKMBKCOMEK(Element element, View view) => element.GetTags(view);

        public static Level JMOKMFDMKJJEMDKPNBEFAEEDHPCDEGNEKCAE(Element element) => element.GetLevel();

        public static Location NDJIDMIOOJBLLMHLAICCNDNEDHFCAPPKIHJP(Element element) => element.Location;

        public static Parameter ICEGOAOBHLKBCICOIGDBFKNEBJHMNHKLMHEL(Element element, BuiltInParameter parameterId) => element.GetParameter(parameterId);
    }
}
