// Stands in for Revit's API: Autodesk.Revit.DB.EdgeArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class EdgeArray : IEnumerable
{
    readonly List<Edge> edges = new List<Edge>();
    public int Size => edges.Count;
    public bool IsEmpty => edges.Count == 0;
    public void Append(Edge edge) => edges.Add(edge);
    public IEnumerator GetEnumerator() => edges.GetEnumerator();
}
