namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Display unit and symbol of format options. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IFormatOptions
    {
    }
}
