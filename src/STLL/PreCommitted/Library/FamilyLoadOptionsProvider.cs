using Autodesk.Revit.DB;

namespace STLL.PreCommitted.Library.Abstraction.Interfaces
{
    /// <summary>
    /// Load options that overwrite a family already in the project, parameter values included:
    /// the shared library's always-overwrite options.
    /// </summary>
    public class FamilyLoadOptionsProvider
    {
        public static FamilyLoadOptionsProvider Default { get; } = new FamilyLoadOptionsProvider();

        public IFamilyLoadOptions Create() => RevitSharedLibrary.CoreLogic.FamilySystem.FamilyLoadOptionsFactory.OverwriteAlways();
    }
}
