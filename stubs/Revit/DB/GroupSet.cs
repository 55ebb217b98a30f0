// Stands in for Revit's API: Autodesk.Revit.DB.GroupSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class GroupSet : IEnumerable
{
    readonly List<Group> groups;
    internal GroupSet(IEnumerable<Group> groups) { this.groups = new List<Group>(groups); }
    public int Size => groups.Count;
    public bool IsEmpty => groups.Count == 0;
    public IEnumerator GetEnumerator() => groups.GetEnumerator();
}
