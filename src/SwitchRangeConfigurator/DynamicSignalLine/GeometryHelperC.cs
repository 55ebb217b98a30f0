/*
 * Geometry helpers for placing annotations in Revit model space. GeometryHelper holds a transform
 * and offers static routines: reading a gang number by matching a frame extrusion to a component
 * by color and position, computing distance offsets, and checking hosting.
 * DescriptionGeometryHelper rotates the transform at construction according to orientation and
 * placement side, then maps scaled moves along local X into model coordinates through it. Its
 * static multiplicand methods turn annotation counts into the factors passed to GetMovedPoint.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Transform = Autodesk.Revit.DB.Transform;
using Color = System.Windows.Media.Color;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System.Windows.Media;

namespace SwitchRangeConfigurator.DynamicSignalLine
{
    public class GeometryHelper
    {
        #region Private members
        private Transform _transform;
        #endregion

        #region Constructors
        public GeometryHelper(Transform transform, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IRangeBoxGeometry gepomCrHelper)
        {
            if (gepomCrHelper == null)
            {
                throw new ArgumentNullException(nameof(gepomCrHelper));
            }
            Transform = transform;
        }
        #endregion

        #region Property
        protected Transform Transform
        {
            get => _transform;
            set => _transform = value;
        }
        #endregion

        #region add/remove offset
        public static double GetOffset(XYZ xyz1, XYZ xyz2, double overAllDistance, double scaleFactor)
        {
            // Scaled distance plus a half unit, minus half the overall span. Example: points 10
            // apart, scale 2 and overall distance 4 give 5 + 0.5 - 2 = 3.5.
            return ((xyz1.DistanceTo(xyz2) / scaleFactor) + 0.5 - overAllDistance / 2);
        }

        private static double GetDistance(XYZ p1, XYZ p2)
        {
            return p1.DistanceTo(p2);
        }


        #endregion

        #region GangNummer
        /// <summary>
        /// Returns the gang number of the first color-matching frame extrusion whose transformed
        /// insertion point lies within 0.01 of the component's location, or -1 if none does.
        /// </summary>
        public static double GetGangNumber(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame crossSection, FamilyInstance componentFamiliyInstance, Positions positions, Color gangNummerColor, double totalCountOfDescriptions, string createdRbsVersion)
        {
            double wireNumberOfFrameExtrusion = -1d;

            // Matches on red, green and blue only; the alpha channel of gangNummerColor is
            // ignored.
            var matchingFrameExtrusions = crossSection.FrameExtrusions.FindAll(
                item => item.Color.Blue == gangNummerColor.B && item.Color.Green == gangNummerColor.G &&
                       item.Color.Red == gangNummerColor.R);

            var gangNummersAreInsertedComplex = AreGangNummersInsertedComplex(createdRbsVersion);

            foreach (var frameExtrusion in matchingFrameExtrusions)
            {
                XYZ gangNumberCandidatePointXyz = frameExtrusion.InsertionPoint;
                var gangNumberInstanceGeometryInstance = GetGeometryInstance(crossSection.FamilyInstance);
                if (gangNummersAreInsertedComplex)
                {
                    // For creation versions at or above the threshold, the insertion point is
                    // shifted along local X by half the description count, read as millimeters and
                    // converted to feet. Left moves it negative and Right positive; other
                    // positions leave it in place. Example: 4 descriptions shift it by 2.
                    var distanceFromCenter = DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(totalCountOfDescriptions / 2);
                    if (positions == Positions.Left)
                    {
                        gangNumberCandidatePointXyz =
                            gangNumberCandidatePointXyz.Add(new XYZ(-distanceFromCenter, 0, 0));
                    }
                    else if (positions == Positions.Right)
                    {
                        gangNumberCandidatePointXyz =
                            gangNumberCandidatePointXyz.Add(new XYZ(distanceFromCenter, 0, 0));
                    }
                }

                // Converts from the cross section family's local coordinates into model
                // coordinates, so it can be compared with the component's location.
                gangNumberCandidatePointXyz =
                    gangNumberInstanceGeometryInstance.Transform.OfPoint(gangNumberCandidatePointXyz);

                // Both points go through the millimeter conversion helpers, so the 0.01 tolerance
                // below applies in those units.
                var gangNumberCandidatePointXyzAbsoluteDistance =
                GetDistance(MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.PointUnits.FeetToMillimeters(gangNumberCandidatePointXyz),
                       MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(componentFamiliyInstance));

                var maxAbsoluteDistance = 0.01;
                if (gangNumberCandidatePointXyzAbsoluteDistance < maxAbsoluteDistance)
                {
                    wireNumberOfFrameExtrusion = frameExtrusion.GangNumber;
                    // The first match wins; later extrusions at the same spot are ignored.
                    break;
                }
            }

            return wireNumberOfFrameExtrusion;
        }

        private static GeometryElement GetGeometry(Element element)
        {
            // References are computed and non-visible objects excluded, while the detail level is
            // left undefined.
            var options = element.Document.Application.Create.NewGeometryOptions();

            if (options != null)
            {
                options.ComputeReferences = true;
                options.DetailLevel = ViewDetailLevel.Undefined;
                options.IncludeNonVisibleObjects = false;
            }

            return element.get_Geometry(options);
        }

        private static GeometryInstance GetGeometryInstance(FamilyInstance rockerFamiliyInstance)
        {
            // Takes the first GeometryInstance among the top-level geometry objects, or null if
            // there is none.
            return GetGeometry(rockerFamiliyInstance)
                .FirstOrDefault(geometryInstance => geometryInstance is GeometryInstance) as GeometryInstance;
        }

        private static bool AreGangNummersInsertedComplex(string createdRbsVersion)
        {
            // A string that does not parse leaves zero, which falls below the threshold, so
            // unparsable versions use the unshifted insertion point.
            int.TryParse(createdRbsVersion, out int createdRbsDateInt);
            // 2019 08 14
            return createdRbsDateInt >= 20190814;
        }

        #endregion

        #region Host

        public static bool IsHostOf(FamilyInstance potentialHost, FamilyInstance child)
        {
            // The hosted check runs first, so child.Host is read only for hosted children.
            return (MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.IsHosted(child) && potentialHost.Id == child.Host.Id);
        }
        #endregion
    }

    public class DescriptionGeometryHelper : GeometryHelper
    {
        #region Constructors
        public DescriptionGeometryHelper(Transform transform, ElementOrientations orientation,
            bool placeDescription, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IRangeBoxGeometry gepomCrHelper) : base(transform,
            gepomCrHelper)
        {
            // Before-placed vertical descriptions turn a quarter turn about Z. After-placed ones
            // turn half a turn about Z and, if vertical, a further quarter turn about Y.
            // Before-placed horizontal ones keep the transform unchanged.
            if (placeDescription)
            {
                if (orientation == ElementOrientations.Vertical)
                {
                    // Multiply puts the rotation on the right, so it acts in the local frame
                    // before the existing transform.
                    Transform = transform.Multiply(Transform.CreateRotation(XYZ.BasisZ, Math.PI / 2));
                }
            }
            else
            {
                Transform = Transform.Multiply(Transform.CreateRotation(XYZ.BasisZ, Math.PI));

                if (orientation == ElementOrientations.Vertical)
                {
                    Transform = Transform.Multiply(Transform.CreateRotation(XYZ.BasisY, -Math.PI / 2));
                }
            }
        }

        public XYZ GetMovedPoint(double horizontalActualMove, double multiplicand)
        {
            var relativMove = horizontalActualMove * multiplicand;

            // Moves only along the local X axis; the rotated transform decides where that axis
            // points in the model.
            return Transform.OfPoint(new XYZ(relativMove, 0, 0));
        }
        #endregion

        #region AnnotationGenerator
        public static double GetHorizontalMultiplicand(int countOfHorizontalPlacedAnnotations)
        {
            return countOfHorizontalPlacedAnnotations;
        }

        public static double GetVerticalMultiplicand(int countOfAnnotationsAtTheMoment, double distanceBetweenAnnotations)
        {
            // Offsets the count by half the distance less a half unit: count 2 with distance 3
            // gives 2 + 1.5 - 0.5 = 3. The leading factor of 1 has no effect.
            return 1 * (countOfAnnotationsAtTheMoment + distanceBetweenAnnotations / 2 - 0.5);
        }
        #endregion
    }
}
