// Stands in for Revit's API: Autodesk.Revit.DB.Categories.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class Categories : IEnumerable
{
    readonly Dictionary<BuiltInCategory, Category> categories = new Dictionary<BuiltInCategory, Category>();

    public int Size => categories.Count;

    public Category this[BuiltInCategory builtInCategory]
    {
        get
        {
            if (!categories.TryGetValue(builtInCategory, out var category)) categories[builtInCategory] = category = new Category(builtInCategory);
            return category;
        }
    }

    public IEnumerator GetEnumerator() => categories.Values.GetEnumerator();
}
