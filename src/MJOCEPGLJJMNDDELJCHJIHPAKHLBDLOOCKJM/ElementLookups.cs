using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Element helpers under the names their callers use; hand on to ElementExtensions.
    /// </summary>
    public static class ElementLookups
    {
        public static List<IndependentTag> GetTags(Element element, View view) => element.GetTags(view);

        public static Level GetLevel(Element element) => element.GetLevel();

        public static Location GetLocation(Element element) => element.Location;

        public static Parameter GetParameter(Element element, BuiltInParameter parameterId) => element.GetParameter(parameterId);
    }
}
