// Stands in for Revit's API: Autodesk.Revit.DB.CategorySet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class CategorySet : IEnumerable
{
    readonly List<Category> categories = new List<Category>();
    public int Size => categories.Count;
    public bool IsEmpty => categories.Count == 0;
    public bool Insert(Category category) { if (categories.Contains(category)) return false; categories.Add(category); return true; }
    public bool Contains(Category category) => categories.Contains(category);
    public IEnumerator GetEnumerator() => categories.GetEnumerator();
}
