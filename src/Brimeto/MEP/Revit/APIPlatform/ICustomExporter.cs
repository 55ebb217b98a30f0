namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Runs a custom exporter on a 3D view. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface ICustomExporter
    {
    }
}
