// Stands in for Revit's API: Autodesk.Revit.DB.Settings.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class Settings
{
    public Settings(Document document) { ElectricalSetting = new Electrical.ElectricalSetting(document); }
    public Electrical.ElectricalSetting ElectricalSetting { get; }
    readonly Dictionary<BuiltInCategory, Category> categories = new Dictionary<BuiltInCategory, Category>();
    public Categories Categories { get; } = new Categories();

    internal Category GetCategory(BuiltInCategory builtInCategory)
    {
        if (!categories.TryGetValue(builtInCategory, out var category))
        {
            categories[builtInCategory] = category = new Category(builtInCategory);
            Categories.Insert(category);
        }
        return category;
    }
}
