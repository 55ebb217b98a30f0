namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Closed state of a NURBS spline. Each Revit{version} folder implements it with members named for that version; callers load it through PlatformClassLoader.
    /// </summary>
    public interface INurbsSpline
    {
    }
}
