using System;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// An instance's transform as it shows: a mirrored instance turns its X axis back, and a hosted
    /// instance on a flipped work plane turns its Z axis back.
    /// </summary>
    public static class InstanceTransformHelper
    {
        public static Transform GetCorrectedTransform(Transform transform, bool isHosted, bool isMirrored, bool isWorkPlaneFlipped)
        {
            var result = new Transform(transform);
            if (isMirrored)
            {
                result.BasisX = result.BasisX.Negate();
            }
            if (isHosted && isWorkPlaneFlipped)
            {
                result.BasisZ = result.BasisZ.Negate();
            }
            return result;
        }

        /// <summary>
        /// The angle of the corrected X axis in the XY plane, in radians.
        /// </summary>
        public static double GetRotation(Transform transform, bool isHosted, bool isMirrored, bool isWorkPlaneFlipped)
        {
            XYZ basisX = GetCorrectedTransform(transform, isHosted, isMirrored, isWorkPlaneFlipped).BasisX;
            return Math.Atan2(basisX.Y, basisX.X);
        }

        /// <summary>
        /// The scale of the corrected transform: the length of its X axis.
        /// </summary>
        public static double GetScale(Transform transform, bool isHosted, bool isMirrored, bool isWorkPlaneFlipped)
        {
            return GetCorrectedTransform(transform, isHosted, isMirrored, isWorkPlaneFlipped).BasisX.GetLength();
        }
    }
}
