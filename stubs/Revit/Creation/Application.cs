// Stands in for Revit's API: Autodesk.Revit.Creation.Application.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation;

public class Application
{
    public Options NewGeometryOptions() => new Options();
}
