using IVector3d = ConnectorConversion.IVector3d;
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Represents Linear Line Segments
    /// Defines start and endpoints, normal and radii
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("37AEA532-6024-4114-9CE4-E9CB555AB750")]
    public interface ILineSegment : ISolidEntity
    {
        /// <summary>
        /// Endpoints and normal are get-only on this contract; only the two end radii can be
        /// assigned through it.
        /// </summary>
        IPoint3D StartPoint { get; }
        IPoint3D EndPoint { get; }
        IVector3d Normal { get; }
        double StartRadius { get; set; }
        double EndRadius { get; set; }
    }
}
