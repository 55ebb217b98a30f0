// Stands in for Revit's API: Autodesk.Revit.DB.ConnectorSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class ConnectorSet : IEnumerable
{
    readonly List<Connector> connectors = new List<Connector>();
    public int Size => connectors.Count;
    public bool IsEmpty => connectors.Count == 0;
    public bool Contains(Connector connector) => connectors.Contains(connector);
    public bool Insert(Connector connector) { if (connectors.Contains(connector)) return false; connectors.Add(connector); return true; }
    public bool Erase(Connector connector) => connectors.Remove(connector);
    public IEnumerator GetEnumerator() => connectors.GetEnumerator();
}
