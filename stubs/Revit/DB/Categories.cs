// Stands in for Revit's API: Autodesk.Revit.DB.Categories.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class Categories : IEnumerable
{
    readonly List<Category> categories = new List<Category>();
    public int Size => categories.Count;
    internal void Insert(Category category) => categories.Add(category);
    public IEnumerator GetEnumerator() => categories.GetEnumerator();
}
