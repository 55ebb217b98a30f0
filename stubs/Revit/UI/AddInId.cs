// Stands in for Revit's API: Autodesk.Revit.UI.AddInId.
using System;

namespace Autodesk.Revit.UI;

public class AddInId
{
    public AddInId(Guid guid) { Guid = guid; }
    public Guid Guid { get; }
    public Guid GetGUID() => Guid;
}
