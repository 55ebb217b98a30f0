namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Unit type of an extensible-storage field. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IField
    {
    }
}
