using Autodesk.Revit.DB;

namespace STLL.PreCommitted.Library.Abstraction.Interfaces
{
    /// <summary>
    /// Load options that overwrite a family already in the project, parameter values included.
    /// </summary>
    public class FamilyLoadOptionsProvider
    {
        public static FamilyLoadOptionsProvider Default { get; } = new FamilyLoadOptionsProvider();

        public IFamilyLoadOptions Create()
        {
            return new OverwriteOptions();
        }

        private class OverwriteOptions : IFamilyLoadOptions
        {
            public bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues)
            {
                overwriteParameterValues = true;
                return true;
            }

            public bool OnSharedFamilyFound(Family sharedFamily, bool familyInUse, out FamilySource source, out bool overwriteParameterValues)
            {
                source = FamilySource.Family;
                overwriteParameterValues = true;
                return true;
            }
        }
    }
}
