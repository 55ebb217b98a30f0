// Stands in for Revit's API: Autodesk.Revit.DB.GroupType.
using System.Linq;

namespace Autodesk.Revit.DB;

public class GroupType : ElementType
{
    public GroupSet Groups => new GroupSet(Document.Elements.OfType<Group>().Where(g => g.TypeId == Id));
}
