namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    /// <summary>
    /// Geometry of a range box: the faces of its gangs (see RangeBoxGeometry).
    /// </summary>
    public interface IRangeBoxGeometry
    {
        List<GangFace> GetGangFaces(FamilyInstance rangeBox, int count, Document doc, ElementOrientations elementOrientation);
    }
}
