using Autodesk.Revit.DB;
using RevitSharedLibrary.CoreLogic.FamilySystem;

namespace Melvemex.MiriNor.Shared.Revit.BL.FamilySystem
{
    /// <summary>
    /// The load options families are loaded with: existing families overwritten, or kept.
    /// </summary>
    public static class FamilyLoadOptions
    {
        public static IFamilyLoadOptions CreateAlwaysOverwrite() => FamilyLoadOptionsFactory.OverwriteAlways();

        public static IFamilyLoadOptions CreateNeverOverwrite() => FamilyLoadOptionsFactory.OverwriteNever();
    }
}
