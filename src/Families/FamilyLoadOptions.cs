using RevitSharedLibrary.CoreLogic.FamilySystem;
using static Melvemex.Revit.Utils.FamilyLoadOptions.FamilyLoadOptionsOverwriteType;

namespace Families
{
    /// <summary>
    /// A family that is already in the document is loaded again over it, parameter values included:
    /// the load options that always overwrite, under the name the commands use.
    /// </summary>
    internal class FamilyLoadOptions : OverwriteFamilyLoadOptions
    {
        public FamilyLoadOptions() : base(Always)
        {
        }
    }
}
