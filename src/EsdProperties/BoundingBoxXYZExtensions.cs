/*
 * Helpers for Revit BoundingBoxXYZ: merging one box into another bound by bound, testing that all
 * six bounds are enabled, converting between feet and millimetres, and deriving size, centre and a
 * square footprint. CreateDisabled gives an empty start that Add can then grow one box at a time.
 * Add changes its target in place, while the other helpers return new boxes.
 */
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace EsdProperties
{
    public static class BoundingBoxXYZExtensions
    {
        /// <summary>
        /// Grows this box to take in the added one, working per bound (0 is Min, 1 is Max) and per
        /// axis. An enabled bound of the added box replaces the target's value when the target's
        /// bound is disabled or when the new value lies further out; that bound and the box then
        /// become enabled. Otherwise the target's value is kept, so a disabled added box changes
        /// nothing. Example: target X from 5 to 10 and added X from 2 to 8 give X from 2 to 10.
        /// </summary>
        public static void Add(this BoundingBoxXYZ boundingBoxXYZ, BoundingBoxXYZ boundingBoxXYZToAdd)
        {
            foreach (var minOrMax in new[] { 0, 1 })
            {
                var newMinMaxValues = new double[3];
                foreach (var dimension in new[] { 0, 1, 2 })
                {
                    if (boundingBoxXYZToAdd.Enabled && boundingBoxXYZToAdd.get_BoundEnabled(minOrMax, dimension))
                    {
                        if (!boundingBoxXYZ.get_BoundEnabled(minOrMax, dimension) || (minOrMax == 0 && boundingBoxXYZToAdd.get_Bounds(minOrMax)[dimension] < boundingBoxXYZ.get_Bounds(minOrMax)[dimension]) ||
                            (minOrMax == 1 && boundingBoxXYZToAdd.get_Bounds(minOrMax)[dimension] > boundingBoxXYZ.get_Bounds(minOrMax)[dimension]))
                        {
                            newMinMaxValues[dimension] = boundingBoxXYZToAdd.get_Bounds(minOrMax)[dimension];
                            boundingBoxXYZ.Enabled = true;
                            boundingBoxXYZ.set_BoundEnabled(minOrMax, dimension, true);
                            continue;
                        }
                    }
                    newMinMaxValues[dimension] = boundingBoxXYZ.get_Bounds(minOrMax)[dimension];
                }
                boundingBoxXYZ.set_Bounds(minOrMax, newMinMaxValues.FromIEnumerableOfDoubles());
            }
        }

        public static bool IsFullyEnabled(this BoundingBoxXYZ boundingBoxXYZ)
        {
            // True only when both Min and Max are enabled on all three axes; a single disabled
            // flag makes the result false.
            return new[] { 0, 1, 2 }.Aggregate(true, (result, dimension) => result &= boundingBoxXYZ.get_MinEnabled(dimension) && boundingBoxXYZ.get_MaxEnabled(dimension));
        }

        public static BoundingBoxXYZ FromFeetToMm(this BoundingBoxXYZ boundingBoxXYZ)
        {
            var converted = new BoundingBoxXYZ
            {
                Min = boundingBoxXYZ.Min.FromFeetToMm(),
                Max = boundingBoxXYZ.Max.FromFeetToMm()
            };

            // Only positions carry length units, so the origin is scaled while the basis vectors,
            // being directions, are copied unchanged; FromMmToFeet does the same in the other
            // direction.
            var transform = Transform.Identity;
            transform.Origin = boundingBoxXYZ.Transform.Origin.FromFeetToMm();
            transform.BasisX = boundingBoxXYZ.Transform.BasisX;
            transform.BasisY = boundingBoxXYZ.Transform.BasisY;
            transform.BasisZ = boundingBoxXYZ.Transform.BasisZ;

            converted.Transform = transform;

            return converted;
        }

        public static BoundingBoxXYZ FromMmToFeet(this BoundingBoxXYZ boundingBoxXYZ)
        {
            var converted = new BoundingBoxXYZ
            {
                Min = boundingBoxXYZ.Min.FromMmToFeet(),
                Max = boundingBoxXYZ.Max.FromMmToFeet()
            };

            var transform = Transform.Identity;
            transform.Origin = boundingBoxXYZ.Transform.Origin.FromMmToFeet();
            transform.BasisX = boundingBoxXYZ.Transform.BasisX;
            transform.BasisY = boundingBoxXYZ.Transform.BasisY;
            transform.BasisZ = boundingBoxXYZ.Transform.BasisZ;

            converted.Transform = transform;

            return converted;
        }

        /// <summary>
        /// Every bound flag is off and both corners sit at zero, so a first Add takes each enabled
        /// bound of the added box as it is.
        /// </summary>
        public static BoundingBoxXYZ CreateDisabled()
        {
            var boundingBoxXYZ = new BoundingBoxXYZ();

            foreach (var minOrMax in new[] { 0, 1 })
            {
                foreach (var dimension in new[] { 0, 1, 2 })
                {
                    boundingBoxXYZ.set_BoundEnabled(minOrMax, dimension, false);
                }

                boundingBoxXYZ.set_Bounds(minOrMax, XYZ.Zero);
            }

            boundingBoxXYZ.Enabled = false;

            return boundingBoxXYZ;
        }

        /// <summary>
        /// Extent per axis as Max minus Min in the box's own coordinates, with Transform not
        /// applied. Example: Min (1,2,0) and Max (4,6,3) give (3,4,3).
        /// </summary>
        public static XYZ GetSize(this BoundingBoxXYZ boundingBoxXYZ)
        {
            return new XYZ(boundingBoxXYZ.Max.X - boundingBoxXYZ.Min.X,
                boundingBoxXYZ.Max.Y - boundingBoxXYZ.Min.Y,
                boundingBoxXYZ.Max.Z - boundingBoxXYZ.Min.Z);
        }

        /// <summary>
        /// Midpoint of Min and Max per axis; the example above gives (2.5,4,1.5).
        /// </summary>
        public static XYZ GetCenter(this BoundingBoxXYZ boundingBoxXYZ)
        {
            return new XYZ((boundingBoxXYZ.Min.X + boundingBoxXYZ.Max.X) / 2.0,
                (boundingBoxXYZ.Min.Y + boundingBoxXYZ.Max.Y) / 2.0,
                (boundingBoxXYZ.Min.Z + boundingBoxXYZ.Max.Z) / 2.0);
        }

        public static BoundingBoxXYZ ToSquare(this BoundingBoxXYZ boundingBoxXYZ)
        {
            var size = boundingBoxXYZ.GetSize();
            var middleLocation = boundingBoxXYZ.GetCenter();
            // Half of the larger XY extent becomes the half-side of the square, and the Z offset
            // is zero, so the result is a flat box at the centre's height. Example: size (3,4,3)
            // and centre (2.5,4,1.5) give half-side 2, Min (0.5,2,1.5) and Max (4.5,6,1.5).
            var sizeSquared = System.Math.Max(size.X, size.Y) / 2d;
            var sizeSquaredVec = new XYZ(sizeSquared, sizeSquared, 0);

            return new BoundingBoxXYZ
            {
                Min = middleLocation - sizeSquaredVec,
                Max = middleLocation + sizeSquaredVec
            };
        }
    }
}
