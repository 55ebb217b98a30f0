// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : List<Element>
    {
    }
}
