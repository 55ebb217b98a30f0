/*
 * Internal (no access modifier) family-load overwrite choices; NotFamilyInUse is 0, the default.
 */
namespace Melvemex.Revit.Utils.FamilyLoadOptions
{
    enum FamilyLoadOptionsOverwriteType
    {
        NotFamilyInUse,
        Never,
        Always,
        Ask,
        NeverOverwriteParmatersAndFamily,
        DoNotOverwriteAndUpdateParameters
    }
}
