using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
    /// <summary>
    /// The foreground pattern of a filled region type, read and set in the way the running Revit
    /// version offers.
    /// </summary>
    public interface IFilledRegionType
    {
        ElementId ForegroundPatternId(FilledRegionType filledRegionType);

        void SetForegroundPatternId(FilledRegionType filledRegionType, ElementId patternId);

        Color ForegroundPatternColor(FilledRegionType filledRegionType);

        void SetForegroundPatternColor(FilledRegionType filledRegionType, Color color);
    }
}
