/*
 * Converts Revit transforms to GeMatrixT3d and derives a plan rotation angle. It first rotates the
 * transform's Z axis onto world Z, then applies half-turn corrections for flip and mirror flags.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.General.GeometrySystem;
using System;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.General.Extensions;

namespace RvtCSBasic.General
{
    public static class TransformExtensions
    {
		public static GeMatrixT3d ToGeMatrixT3d(this Transform transform)
        {
			return new GeMatrixT3d
			{
				Xaxis = transform.BasisX.ToGeVector3d(),

				Yaxis = transform.BasisY.ToGeVector3d(),

				Zaxis = transform.BasisZ.ToGeVector3d(),

				Origin = transform.Origin.ToGePoint3d()
			};
		}
		public static double GetRotationAngle(this Transform transform,
            bool handFlipped, bool facingFlipped, bool mirrored)
        {

			double e = 0;

			double f = 0;

			double g = 0;

			// Only the first Euler angle is returned, taken from the levelled transform.
			ToHorizontalTransform(transform, handFlipped, facingFlipped, mirrored)

				.GetEulerAngles(ref e, ref f, ref g);

			return e;
		}
		public static Transform ToHorizontalTransform(this Transform transform,
			bool handFlipped, bool facingFlipped, bool mirrored)
		{
			XYZ xyz = null;

			// The cross product is zero when the local Z axis is parallel or opposite to world Z,
			// and world X is then used as the rotation axis.
			var vector = XYZ.BasisZ.CrossProduct(transform.BasisZ);

			if (vector.IsZeroLength())
			{
				xyz = XYZ.BasisX;
			}
			else
			{
				xyz = vector.Normalize();
			}

			// For a local Z pointing straight down, the axis is X and the angle is pi, which turns
			// the transform upright.
			var rotationAngle
				= transform.BasisZ.AngleOnPlaneTo(XYZ.BasisZ, xyz);

			var result = Transform.CreateRotationAtPoint(xyz, rotationAngle,
				transform.Origin).Multiply(transform);

			// The half-turn about Z is applied only when the hand is flipped and the facing is
			// not.
			if (handFlipped && !facingFlipped)
			{
				result = Transform.CreateRotationAtPoint(XYZ.BasisZ,
					Math.PI, result.Origin).Multiply(result);
			}
			if (mirrored)
			{
				result = Transform.CreateRotationAtPoint(xyz,
					Math.PI, result.Origin).Multiply(result);
			}

			return result;
		}
	}
}
