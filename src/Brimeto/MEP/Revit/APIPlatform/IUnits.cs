namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Format options per unit type. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IUnits
    {
    }
}
