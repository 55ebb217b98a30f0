namespace Melvemex.MiriNor.EL.Revit.BL.Shared.Resources
{
    /// <summary>
    /// Texts of the error handling; the resource texts are not part of the sources, so each text
    /// is its resource name.
    /// </summary>
    public static class ALErrorHandlingSystemLoc
    {
        public static string PlaceLibraryRequest => nameof(PlaceLibraryRequest);
    }
}
