/*
 * Converts a DTOELAttributePosition to and from geometry values: its three coordinates to and from
 * a point, and its AttributeRotation to and from a rotation angle. AttributeRotation is stored in
 * degrees, while the Rotation getter and setter work in radians. ToTransform and Set are built on
 * these conversions, so any angle passed through them is converted at this single point.
 */
using Melvemex.Shared.General.GeometrySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General.Extensions;
using RvtCSBasic.General;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem;
using System;

namespace Melvemex.Shared.Extensions.General
{
    public static class DTOELAttributePositionExtension
    {
        public static GePoint3d ToGePoint3d(this DTOELAttributePosition dtoPosition)
        {
            return new GePoint3d(dtoPosition.Xcoordinate, dtoPosition.Ycoordinate, dtoPosition.Zcoordinate);
        }

        public static void SetFromGePoint3d(this DTOELAttributePosition dtoPosition, GePoint3d p)
        {
            dtoPosition.Xcoordinate = p.X;
            dtoPosition.Ycoordinate = p.Y;
            dtoPosition.Zcoordinate = p.Z;
        }

        public static double Rotation(this DTOELAttributePosition dtoPosition)
        {
            // AttributeRotation holds degrees. For example, a stored 90 becomes 90 / 180 * π = π/2
            // ≈ 1.5708.
            return dtoPosition.AttributeRotation / 180.0 * Math.PI;
        }
        public static void Rotation(this DTOELAttributePosition dtoPosition, double rotation)
        {
            // This is the inverse of the getter, so passing π/2 stores 90.
            dtoPosition.AttributeRotation = rotation * 180.0 / Math.PI;
        }
        public static GeMatrixT3d ToTransform(this DTOELAttributePosition dtoPosition)
        {
            // Revit builds a rotation about the Z axis only, using the radian angle. Setting
            // Origin afterwards adds the position as the translation, so a local point is rotated
            // and then moved to the coordinates.
            var rot = Autodesk.Revit.DB.Transform.CreateRotation(Autodesk.Revit.DB.XYZ.BasisZ, dtoPosition.Rotation());
            rot.Origin = dtoPosition.ToGePoint3d().ToXYZ();

            return rot.ToGeMatrixT3d();
        }
        public static void Set(this DTOELAttributePosition dtoPosition, SMPoint sMPoint)
        {
            dtoPosition.SetFromGePoint3d(sMPoint.Origin);
            // The angle goes through the radian setter, which multiplies by 180/π before storing.
            dtoPosition.Rotation(sMPoint.Angle());
        }

    }
}
