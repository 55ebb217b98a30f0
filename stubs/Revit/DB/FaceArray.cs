// Stands in for Revit's API: Autodesk.Revit.DB.FaceArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class FaceArray : IEnumerable
{
    readonly List<Face> faces = new List<Face>();
    public int Size => faces.Count;
    public bool IsEmpty => faces.Count == 0;
    public void Append(Face face) => faces.Add(face);
    public IEnumerator GetEnumerator() => faces.GetEnumerator();
}
