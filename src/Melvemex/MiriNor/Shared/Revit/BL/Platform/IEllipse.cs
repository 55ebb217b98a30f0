using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
    /// <summary>
    /// Creates elliptical curves the way the running Revit version does; loaded through PlatformClassLoader.
    /// </summary>
    public interface IEllipse
    {
        Curve CreateCurve(XYZ center, double xRadius, double yRadius, XYZ xDirection, XYZ yDirection, double startParameter, double endParameter);
    }
}
