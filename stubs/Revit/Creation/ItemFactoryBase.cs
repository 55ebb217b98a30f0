// Stands in for Revit's API: Autodesk.Revit.Creation.ItemFactoryBase.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation;

public abstract class ItemFactoryBase
{
    protected ItemFactoryBase(DB.Document document) { Owner = document; }
    protected DB.Document Owner { get; }

    public Group NewGroup(ICollection<ElementId> elementIds)
    {
        Owner.RequireTransaction();
        var type = Owner.Add(new GroupType { Name = "Group " + (Owner.Elements.OfType<GroupType>().Count() + 1) });
        var group = Owner.Add(new Group { GroupType = type });
        foreach (var id in elementIds) Owner.GetElement(id).GroupId = group.Id;
        return group;
    }
}
