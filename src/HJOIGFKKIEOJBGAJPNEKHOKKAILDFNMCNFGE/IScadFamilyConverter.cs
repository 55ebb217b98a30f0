namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Hands a family type to the design add-in when it is loaded (see ScadFamilyConverter); the
    /// part loaders take it as their application settings.
    /// </summary>
    public interface IScadFamilyConverter : AllreadyRevitAddInConfiguration.FamilyHandling.IApplicationSettings
    {
        new void ConvertToScadEL(ref FamilySymbol familySymbol);
    }
}
