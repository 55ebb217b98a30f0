namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Finds one device family instance (see FamilyInstanceFinder).
    /// </summary>
    public interface IFamilyInstanceFinder
    {
        bool OperationCanceled { get; set; }

        FamilyInstance FindFamilyInstance();
    }
}
