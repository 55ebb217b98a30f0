namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Hands a family type to the design add-in when it is loaded (see ScadFamilyConverter).
    /// </summary>
    public interface APLABDKMHFPAAKNMMLPEABKDALOFGNPHENJK
    {
        void ConvertToScadEL(ref FamilySymbol familySymbol);
    }
}
