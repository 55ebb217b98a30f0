// Stands in for Revit's API: Autodesk.Revit.DB.Mesh.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class Mesh : GeometryObject
{
    public IList<XYZ> Vertices { get; } = new List<XYZ>();
}
