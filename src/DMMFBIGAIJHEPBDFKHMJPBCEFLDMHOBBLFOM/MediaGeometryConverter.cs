/*
 * Converts between the host's Transform and XYZ types and the WPF Media3D Matrix3D, Point3D and
 * Vector3D types. Positions and translation are scaled between feet on the host side and
 * millimetres on the WPF side through UnitConverter. Directions and basis vectors are copied
 * unscaled, so converting one way and then back returns the original values.
 */
using System.Windows.Media.Media3D;

namespace DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM
{
    public static class MediaGeometryConverter
    {
        public static Matrix3D ToMatrix3D(Autodesk.Revit.DB.Transform transform)
        {
            // The basis vectors fill the rows M11–M33 and the origin fills the offset row, which
            // fits WPF's row-vector convention. The fourth column 0,0,0,1 keeps the matrix affine.
            // An origin X of 1 ft becomes OffsetX 304.8.
            return new Matrix3D(transform.BasisX.X, transform.BasisX.Y, transform.BasisX.Z, 0, transform.BasisY.X, transform.BasisY.Y, transform.BasisY.Z, 0, transform.BasisZ.X, transform.BasisZ.Y, transform.BasisZ.Z, 0, UnitConverter.FeetToMillimeters(transform.Origin.X), UnitConverter.FeetToMillimeters(transform.Origin.Y), UnitConverter.FeetToMillimeters(transform.Origin.Z), 1);
        }

        public static Point3D ToPoint3D(Autodesk.Revit.DB.XYZ point)
        {
            return new Point3D(UnitConverter.FeetToMillimeters(point.X), UnitConverter.FeetToMillimeters(point.Y), UnitConverter.FeetToMillimeters(point.Z));
        }

        public static Autodesk.Revit.DB.Transform ToTransform(Matrix3D matrix)
        {
            // All four members are overwritten. M14, M24, M34 and M44 are never read, so any
            // projective part of the matrix is dropped.
            Autodesk.Revit.DB.Transform transform = Autodesk.Revit.DB.Transform.Identity;
            transform.BasisX = new Autodesk.Revit.DB.XYZ(matrix.M11, matrix.M12, matrix.M13);
            transform.BasisY = new Autodesk.Revit.DB.XYZ(matrix.M21, matrix.M22, matrix.M23);
            transform.BasisZ = new Autodesk.Revit.DB.XYZ(matrix.M31, matrix.M32, matrix.M33);
            transform.Origin = new Autodesk.Revit.DB.XYZ(UnitConverter.MillimetersToFeet(matrix.OffsetX), UnitConverter.MillimetersToFeet(matrix.OffsetY), UnitConverter.MillimetersToFeet(matrix.OffsetZ));

            return transform;
        }

        public static Vector3D ToVector3D(Autodesk.Revit.DB.XYZ vector)
        {
            // Vectors are not scaled: a direction has no length unit here, unlike a point.
            return new Vector3D(vector.X, vector.Y, vector.Z);
        }
        
        public static Autodesk.Revit.DB.XYZ ToXYZ(System.Windows.Media.Media3D.Point3D point)
        {
            return new Autodesk.Revit.DB.XYZ(UnitConverter.MillimetersToFeet(point.X), UnitConverter.MillimetersToFeet(point.Y), UnitConverter.MillimetersToFeet(point.Z));
        }
        
        public static Autodesk.Revit.DB.XYZ ToXYZ(Vector3D vector)
        {
            return new Autodesk.Revit.DB.XYZ(vector.X, vector.Y, vector.Z);
        }
    }
}
