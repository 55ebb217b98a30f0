namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Formats and parses values in units. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IUnitFormatUtils
    {
    }
}
