using System.Linq;
using Autodesk.Revit.DB;

namespace PlacementServices
{
    /// <summary>
    /// Gives the family type of a part by its type name, made from the family's first type when
    /// the family has none of that name yet, and active so instances can be placed.
    /// </summary>
    public class SymbolService
    {
        public FamilySymbol GetSymbol(Family family, string symbolName)
        {
            Document document = family.Document;
            FamilySymbol[] symbols = family.GetFamilySymbolIds().Select(id => document.GetElement(id)).Cast<FamilySymbol>().ToArray();
            FamilySymbol symbol = symbols.FirstOrDefault(item => item.Name == symbolName) ?? (FamilySymbol)symbols.First().Duplicate(symbolName);
            if (!symbol.IsActive)
            {
                symbol.Activate();
            }
            return symbol;
        }
    }
}
