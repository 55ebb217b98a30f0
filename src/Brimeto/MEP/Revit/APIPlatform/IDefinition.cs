namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Unit and parameter type of a parameter definition. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IDefinition
    {
    }
}
