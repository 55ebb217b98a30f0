namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using System.Collections.Generic;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Finds the family instances inside a range box (see RangeBoxElementCollector).
    /// </summary>
    public interface IRangeBoxElementCollector
    {
        IEnumerable<FamilyInstance> GetFamilyInstancesInRange(FamilyInstance switchLocationElement);
    }
}
