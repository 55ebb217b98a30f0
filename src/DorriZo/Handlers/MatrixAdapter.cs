/*
 * Converts a geometry matrix into a Revit Transform by copying its three axes and origin, and
 * derives the matrix's scale from that transform.
 */
namespace DorriZo.Handlers
{
    using Matrix3d = Melvemex.Shared.General.GeometrySystem.GeMatrixT3d;
    using TransformHandler = Melvemex.MiriNor.Shared.Revit.BL.General.InstanceTransformHelper;
    using Autodesk.Revit.DB;
    using Melvemex.MiriNor.Shared.Revit.BL.General;
    using Melvemex.MiriNor.Shared.Revit.BL.General.Extensions;

    /// <summary>
    /// Provides methods to convert GeCAD Matrix3d in Revit Transform.
    /// </summary>
    public static class MatrixAdapter
    {
        public static Transform ToTransform(this Matrix3d gcMatrix)
        {
            // Every basis vector and the origin are overwritten below, so no identity value
            // survives; the axes are copied as given.
            Transform revitTransform = Transform.Identity;
            revitTransform.BasisX = gcMatrix.Xaxis.ToXYZ();
            revitTransform.BasisY = gcMatrix.Yaxis.ToXYZ();
            revitTransform.BasisZ = gcMatrix.Zaxis.ToXYZ();
            revitTransform.Origin = gcMatrix.Origin.ToXYZ();
            return revitTransform;
        }

        public static double GetScale(this Matrix3d gcMatrix)
        {
            // The scale is measured on the converted transform, with all three GetScale flags
            // false.
            return TransformHandler.GetScale(gcMatrix.ToTransform(), false, false, false);
        }

    }
}
