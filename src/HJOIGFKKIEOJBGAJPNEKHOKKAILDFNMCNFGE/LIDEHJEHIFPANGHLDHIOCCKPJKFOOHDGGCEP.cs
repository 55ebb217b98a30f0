namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Finds one device family instance (see FamilyInstanceFinder).
    /// </summary>
    public interface LIDEHJEHIFPANGHLDHIOCCKPJKFOOHDGGCEP
    {
        bool OperationCanceled { get; set; }

        FamilyInstance LIKGNJBFMKPJCIDDJKPACIDHOBBOLALCFBIH();
    }
}
