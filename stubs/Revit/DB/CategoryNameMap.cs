// Stands in for Revit's API: Autodesk.Revit.DB.CategoryNameMap.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class CategoryNameMap : IEnumerable
{
    readonly Dictionary<string, Category> categories = new Dictionary<string, Category>();
    public int Size => categories.Count;
    public bool Contains(string name) => categories.ContainsKey(name);
    public Category get_Item(string name) => categories[name];
    public void Insert(string name, Category category) => categories[name] = category;
    public IEnumerator GetEnumerator() => categories.Values.GetEnumerator();
}
