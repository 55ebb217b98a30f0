namespace GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE
{
    /// <summary>
    /// The part loaders' load options under the name they use: FamilyLoadOptionsFactory's load options
    /// that always overwrite a family already in the project.
    /// </summary>
    public static class PartFamilyLoadOptions
    {
        public static Autodesk.Revit.DB.IFamilyLoadOptions OverwriteAlways() => RevitSharedLibrary.CoreLogic.FamilySystem.FamilyLoadOptionsFactory.OverwriteAlways();
    }
}
