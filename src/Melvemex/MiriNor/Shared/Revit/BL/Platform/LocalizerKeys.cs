namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
    /// <summary>
    /// Keys of localized names the add-in gives to parameters and views it creates.
    /// </summary>
    public static class LocalizerKeys
    {
        public const string CatchFailure = nameof(CatchFailure);

        public const string PickReferenceLocation = nameof(PickReferenceLocation);
    }
}
