using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
    /// <summary>
    /// Creates electrical systems the way the running Revit version does; loaded through PlatformClassLoader.
    /// </summary>
    public interface IElectricalSystem
    {
        ElectricalSystem Create(Document document, Connector connector, ElectricalSystemType electricalSystemType);
    }
}
