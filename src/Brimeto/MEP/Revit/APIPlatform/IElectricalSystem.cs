namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Electrical system data that only some host versions have. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface IElectricalSystem
    {
    }
}
