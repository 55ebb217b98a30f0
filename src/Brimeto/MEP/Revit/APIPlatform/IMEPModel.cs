namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Electrical systems of an MEP model. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IMEPModel
    {
    }
}
