// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalSystemSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Electrical;

public class ElectricalSystemSet : IEnumerable
{
    readonly List<ElectricalSystem> systems = new List<ElectricalSystem>();
    public int Size => systems.Count;
    public bool IsEmpty => systems.Count == 0;
    public IEnumerator GetEnumerator() => systems.GetEnumerator();
    internal static ElectricalSystemSet Of(IEnumerable<ElectricalSystem> systems) { var set = new ElectricalSystemSet(); set.systems.AddRange(systems); return set; }
}
