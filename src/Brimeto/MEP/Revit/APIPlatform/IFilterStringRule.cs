namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Creates string filter rules. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IFilterStringRule
    {
    }
}
