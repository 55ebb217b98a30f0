/*
 * Places annotations that follow one counter in horizontal rows but another in vertical columns.
 * For horizontal orientation it delegates to the wrapped generator. For vertical orientation it
 * computes the horizontal position itself from an internal count, which
 * NextCountOfHorizontalPlacedAnnotations advances on every call. Callers must call that method
 * once per placed annotation, because a vertical annotation's offset depends on how many calls
 * came before it.
 */
using System;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace SwitchRangeConfigurator.DynamicSignalLine
{
    public class CompositeAnnotationGenerator : AnnotationGenerator
    {
        #region Private members

        /// <summary>
        /// Supplies horizontal placement; its own orientation and spacing apply there, not this
        /// instance's.
        /// </summary>
        private readonly AnnotationGenerator _defaultAnnotationGenerator;
        /// <summary>
        /// Counts every call to NextCountOfHorizontalPlacedAnnotations, whatever the orientation.
        /// It is never reset, so reusing an instance continues from the previous count.
        /// </summary>
        private int _countOfAnnotations = 0;
        #endregion

        #region Constructors

        public CompositeAnnotationGenerator(ElementOrientations orientation,
            int totalCountOfDescriptions,
            double scalingFactor,
            AnnotationGenerator defaultAnnotationGenerator) : base(orientation,
            totalCountOfDescriptions,
            scalingFactor)
        {
            _defaultAnnotationGenerator = defaultAnnotationGenerator ??
                                                   throw new ArgumentNullException(nameof(defaultAnnotationGenerator));
        }
        #endregion

        #region AnnotationGenerator
        public override double GetHorizontalOffset(int countOfHorizontalPlacedAnnotations, bool placesDescriptionsBefore, double etomOffset)
        {
            double newXValue = 0d;
            if (Orientation == ElementOrientations.Horizontal)
                newXValue = _defaultAnnotationGenerator.GetHorizontalOffset(countOfHorizontalPlacedAnnotations, placesDescriptionsBefore, etomOffset);
            else if (Orientation == ElementOrientations.Vertical)
                newXValue = GetVerticalPlacedXValue(placesDescriptionsBefore, etomOffset);

            return newXValue;
        }

        /// <summary>
        /// Advances the internal count and returns the caller's horizontal index: incremented for
        /// horizontal orientation, unchanged for vertical. Vertical columns thus keep their
        /// horizontal index while the internal count moves on.
        /// </summary>
        public int NextCountOfHorizontalPlacedAnnotations(int countOfHorizontalPlacedAnnotations)
        {
            _countOfAnnotations++;

            if (Orientation == ElementOrientations.Horizontal)
            {
                return countOfHorizontalPlacedAnnotations + 1;
            }

            return countOfHorizontalPlacedAnnotations;
        }
        #endregion

        #region Private Members

        private double GetVerticalPlacedXValue(bool placesDescriptionsBefore, double etomOffset)
        {
            // Uses the internal count in place of a horizontal index, and this class's spacing of
            // 4 rather than the wrapped generator's. With 3 descriptions, the first three vertical
            // annotations sit at positions -1, 0 and 1 before the etomOffset correction.
            double posForTheFirstPairOfAnnotation = GetPositionFromCenter(_countOfAnnotations, TotalCountOfDescriptions);
            double horizontalMoveValueToAdapt = GetHorizontalMoveToAdapt(posForTheFirstPairOfAnnotation, ScalingFactor, etomOffset);
            double newXValue = HorizontalDistanceBetweenAnnotations * posForTheFirstPairOfAnnotation - horizontalMoveValueToAdapt;

            newXValue = placesDescriptionsBefore ? newXValue : newXValue * -1;
            return newXValue;
        }
        #endregion
    }
}
