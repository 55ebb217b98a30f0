namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Creates shared-parameter creation options. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IExternalDefinitionCreationOptions
    {
    }
}
