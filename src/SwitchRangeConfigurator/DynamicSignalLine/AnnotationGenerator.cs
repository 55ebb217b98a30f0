/*
 * Computes where each annotation in a row or column sits relative to its element.
 * GetHorizontalOffset spreads annotations symmetrically around a center for horizontal
 * orientation, and GetVerticalOffset stacks them upward for vertical orientation. Both read the
 * orientation, description count and scaling factor fixed at construction. Spacing comes from two
 * virtual properties, so subclasses can change the layout by overriding only those or the offset
 * methods.
 */
using System;
using System.ComponentModel;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace SwitchRangeConfigurator.DynamicSignalLine
{
    public class AnnotationGenerator
    {
        #region Protected members
        /// <summary>
        /// Number of annotations the row is centered on; GetPositionFromCenter uses it to find the
        /// middle slot.
        /// </summary>
        protected readonly int TotalCountOfDescriptions;
        protected readonly double ScalingFactor;
        protected readonly ElementOrientations Orientation;
        #endregion

        #region Constructors
        public AnnotationGenerator
            (ElementOrientations orientation, int totalCountOfDescriptions, double scalingFactor)
        {
            // Rejects integers cast to ElementOrientations that name no member, so such values
            // never reach the offset methods.
            if (!Enum.IsDefined(typeof(ElementOrientations), orientation))
                throw new InvalidEnumArgumentException(nameof(orientation), (int)orientation, typeof(ElementOrientations));
            Orientation = orientation;
            TotalCountOfDescriptions = totalCountOfDescriptions;
            ScalingFactor = scalingFactor;
        }
        #endregion

        #region Public virtual Properties
        public virtual double HorizontalDistanceBetweenAnnotations => 4;
        public virtual double VerticalDistanceBetweenAnnotations => 7;
        #endregion

        #region Public virtual members

        public virtual double GetHorizontalOffset(int countOfHorizontalPlacedAnnotations, bool placesDescriptionsBefore, double etomOffset)
        {
            double newXValue = 0d;
            if (Orientation == ElementOrientations.Horizontal)
            {
                // Position in slots from the center, times the spacing, minus a correction
                // proportional to etomOffset and inverse to the scaling factor. Example: 4
                // descriptions, index 0, scaling 2, etomOffset 1 give position -1.5, correction
                // -0.75 and result 4 * -1.5 + 0.75 = -5.25.
                double posForTheFirstPairOfAnnotation = GetPositionFromCenter(countOfHorizontalPlacedAnnotations, TotalCountOfDescriptions);
                double horizontalMoveValueToAdapt = GetHorizontalMoveToAdapt(posForTheFirstPairOfAnnotation, ScalingFactor, etomOffset);
                newXValue = HorizontalDistanceBetweenAnnotations * posForTheFirstPairOfAnnotation - horizontalMoveValueToAdapt;
            }
            else if (Orientation == ElementOrientations.Vertical)
            {
                newXValue = 0d;
            }

            // Mirrors the offset when descriptions are placed after the element, so -5.25 becomes
            // 5.25.
            newXValue = placesDescriptionsBefore ? newXValue : newXValue * -1;
            return newXValue;
        }

        public virtual double GetVerticalOffset(int countOfAnnotationsAtTheMoment)
        {
            double distanceToBeMovedUpwards = 0d;
            if (Orientation == ElementOrientations.Horizontal)
            {
                distanceToBeMovedUpwards = 0d;
            }
            else if (Orientation == ElementOrientations.Vertical)
            {
                // Vertical stacking: index 2 with the spacing of 7 moves up 14.
                distanceToBeMovedUpwards =
                    Convert.ToDouble(countOfAnnotationsAtTheMoment) * VerticalDistanceBetweenAnnotations;
            }

            return distanceToBeMovedUpwards;
        }

        #endregion

        #region Protected members
        protected double GetHorizontalMoveToAdapt(double p1, double p2, double p3)
        {
            return p1 * p3 / p2;
        }

        protected static double GetPositionFromCenter(int countOfHorizontalPlacedAnnotations, int totalCountOfDescriptions)
        {
            // Shifts the zero-based index by half the span to get a symmetric position. With 4
            // descriptions, indexes 0..3 map to -1.5, -0.5, 0.5 and 1.5; with 3 descriptions they
            // map to -1, 0 and 1.
            return (-(totalCountOfDescriptions - 1.0) / 2.0) + Convert.ToDouble(countOfHorizontalPlacedAnnotations);
        }
        #endregion
    }
}
