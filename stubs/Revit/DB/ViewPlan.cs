// Stands in for Revit's API: Autodesk.Revit.DB.ViewPlan.
namespace Autodesk.Revit.DB;

public class ViewPlan : View
{
    public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
    {
        document.RequireTransaction();
        var level = (Level)document.GetElement(levelId);
        return document.Add(new ViewPlan { Name = level.Name, ViewType = ViewType.FloorPlan, TypeId = viewFamilyTypeId, GenLevel = level, LevelId = levelId });
    }
}
