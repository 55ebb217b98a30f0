using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.EL.Revit.BL.LightSystem
{
    /// <summary>
    /// Tells light fixtures placed along a line (light lines) from those placed at a point.
    /// </summary>
    public static class LineBasedLightFixtureFinder
    {
        public static bool IsLineBasedLightFixture(Family family) => family.FamilyPlacementType == FamilyPlacementType.CurveBased;
    }
}
