using Autodesk.Revit.DB;

namespace AllreadyRevitAddInConfiguration.FamilyHandling
{
    /// <summary>
    /// The version a family type carries in its Version parameter; empty when it has none.
    /// </summary>
    public class FamilySymbolVersion
    {
        private readonly FamilySymbol familySymbol;

        public FamilySymbolVersion(FamilySymbol familySymbol)
        {
            this.familySymbol = familySymbol;
        }

        public string GetVersion()
        {
            Parameter parameter = familySymbol?.LookupParameter("Version");
            return parameter == null ? string.Empty : parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
        }
    }
}
