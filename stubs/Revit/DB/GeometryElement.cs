// Stands in for Revit's API: Autodesk.Revit.DB.GeometryElement.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
{
    readonly List<GeometryObject> objects;
    public GeometryElement(IEnumerable<GeometryObject> objects) { this.objects = new List<GeometryObject>(objects); }
    public IEnumerator<GeometryObject> GetEnumerator() => objects.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
