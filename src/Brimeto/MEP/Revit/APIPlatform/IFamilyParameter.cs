namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Display unit of a family parameter. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IFamilyParameter
    {
    }
}
