namespace GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE
{
    /// <summary>
    /// The part loaders' load options under the name they use: FamilyLoadOptionsProvider's, which
    /// overwrite a family already in the project.
    /// </summary>
    public static class HGNCBAOIGLICOBOLIOMIDGAJJIEIGBLJDMOP
    {
        public static Autodesk.Revit.DB.IFamilyLoadOptions DKHGOLGEJKLOFKEOJCIHKPAGKOJLDBPGOBAB() => STLL.PreCommitted.Library.Abstraction.Interfaces.FamilyLoadOptionsProvider.Default.Create();
    }
}
