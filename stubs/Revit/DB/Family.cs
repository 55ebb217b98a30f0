// Stands in for Revit's API: Autodesk.Revit.DB.Family.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class Family : Element
{
    public Category FamilyCategory { get => Category; set => Category = value; }
    public bool IsEditable { get; set; } = true;
    public FamilyPlacementType FamilyPlacementType { get; set; }
    internal IList<FamilyParameter> InstanceParameters { get; set; } = new List<FamilyParameter>();

    public ISet<ElementId> GetFamilySymbolIds() =>
        new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
}
