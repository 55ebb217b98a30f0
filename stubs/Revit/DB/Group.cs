// Stands in for Revit's API: Autodesk.Revit.DB.Group.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class Group : Element
{
    public GroupType GroupType { get => (GroupType)Document?.GetElement(TypeId); set => TypeId = value.Id; }
    public override string Name { get => GroupType?.Name ?? base.Name; set => base.Name = value; }
    public IList<ElementId> GetMemberIds() => Document.Elements.Where(e => e.GroupId == Id).Select(e => e.Id).ToList();

    public ICollection<ElementId> UngroupMembers()
    {
        var members = GetMemberIds();
        foreach (var id in members) Document.GetElement(id).GroupId = ElementId.InvalidElementId;
        Document.Delete(Id);
        return members;
    }
}
