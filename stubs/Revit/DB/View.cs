// Stands in for Revit's API: Autodesk.Revit.DB.View.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class View : Element
{
    readonly HashSet<ElementId> hiddenCategories = new HashSet<ElementId>();
    readonly Dictionary<ElementId, OverrideGraphicSettings> elementOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();
    readonly Dictionary<ElementId, OverrideGraphicSettings> categoryOverrides = new Dictionary<ElementId, OverrideGraphicSettings>();

    public ViewType ViewType { get; set; } = ViewType.FloorPlan;
    public int Scale { get; set; } = 100;
    public Level GenLevel { get; set; }
    public ViewDiscipline Discipline { get; set; } = ViewDiscipline.Coordination;
    public bool IsTemplate { get; set; }
    public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;
    public XYZ Origin { get; set; } = XYZ.Zero;
    public XYZ RightDirection { get; set; } = XYZ.BasisX;
    public XYZ UpDirection { get; set; } = XYZ.BasisY;
    public XYZ ViewDirection { get; set; } = XYZ.BasisZ;
    public bool CropBoxVisible { get; set; }
    public SketchPlane SketchPlane { get; set; }
    public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;
    public ElementId PrimaryViewId { get; set; } = ElementId.InvalidElementId;

    public bool CanCategoryBeHidden(ElementId categoryId) => !IsTemplate || categoryId != ElementId.InvalidElementId;
    public bool GetCategoryHidden(ElementId categoryId) => hiddenCategories.Contains(categoryId);
    public void SetCategoryHidden(ElementId categoryId, bool hide) { Document?.Changed(this, null); if (hide) hiddenCategories.Add(categoryId); else hiddenCategories.Remove(categoryId); }
    public OverrideGraphicSettings GetElementOverrides(ElementId elementId) => elementOverrides.TryGetValue(elementId, out var o) ? o : new OverrideGraphicSettings();
    public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrides) { Document?.Changed(this, null); elementOverrides[elementId] = overrides; }
    public void SetCategoryOverrides(ElementId categoryId, OverrideGraphicSettings overrides) { Document?.Changed(this, null); categoryOverrides[categoryId] = overrides; }
    public ElementId GetPrimaryViewId() => PrimaryViewId;
    public bool HasViewDiscipline() => ViewType != ViewType.DraftingView && ViewType != ViewType.Legend;

    public void HideElements(ICollection<ElementId> elementIds)
    {
        foreach (var element in elementIds.Select(Document.GetElement))
        {
            Document.Changed(element, () => element.HiddenInViews.Remove(Id));
            element.HiddenInViews.Add(Id);
        }
    }

    public void UnhideElements(ICollection<ElementId> elementIds)
    {
        foreach (var element in elementIds.Select(Document.GetElement))
        {
            Document.Changed(element, () => element.HiddenInViews.Add(Id));
            element.HiddenInViews.Remove(Id);
        }
    }
    public ICollection<ElementId> GetDependentViewIds() => Document.Elements.OfType<View>().Where(v => v.PrimaryViewId == Id).Select(v => v.Id).ToList();
    public ICollection<ElementId> GetTemplateParameterIds() => Parameters.Cast<Parameter>().Select(p => p.Id).ToList();

    public ElementId Duplicate(ViewDuplicateOption option)
    {
        Document.RequireTransaction();
        var copy = (View)Clone();
        copy.Name = Name + " Copy 1";
        if (option == ViewDuplicateOption.AsDependent) copy.PrimaryViewId = Id;
        return Document.Add(copy).Id;
    }
}
