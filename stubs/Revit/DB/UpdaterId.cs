// Stands in for Revit's API: Autodesk.Revit.DB.UpdaterId.
using System;
using Autodesk.Revit.UI;

namespace Autodesk.Revit.DB;

public class UpdaterId : IEquatable<UpdaterId>
{
    public UpdaterId(AddInId addInId, Guid guid) { AddInId = addInId; Guid = guid; }
    public AddInId AddInId { get; }
    public Guid Guid { get; }
    public Guid GetGUID() => Guid;
    public bool Equals(UpdaterId other) => other is not null && other.Guid == Guid;
    public override bool Equals(object obj) => Equals(obj as UpdaterId);
    public override int GetHashCode() => Guid.GetHashCode();
}
