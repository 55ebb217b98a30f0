/*
 * Lays out annotations for smart-home categories with a wider horizontal spacing of 6. In
 * horizontal rows, neighbouring annotations alternate in height so they are staggered. Vertical
 * stacking is the same as in the base generator.
 */
using System;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace SwitchRangeConfigurator.DynamicSignalLine
{
    public class SmartHomeAnnotationGenerator : AnnotationGenerator
    {
        #region Constructors

        public SmartHomeAnnotationGenerator(ElementOrientations orientation, int totalCountOfDescriptions, double scalingFactor) : base(orientation, totalCountOfDescriptions, scalingFactor)
        {
        }
        #endregion

        #region Public Members
        public override double HorizontalDistanceBetweenAnnotations => 6;

        public override double GetVerticalOffset(int countOfAnnotationsAtTheMoment)
        {
            double distanceToBeMovedUpwards = 0d;
            if (Orientation == ElementOrientations.Horizontal)
            {
                // Odd indexes rise by the vertical spacing of 7 and even ones stay at 0, so
                // indexes 0, 1, 2 and 3 sit at 0, 7, 0 and 7.
                if (countOfAnnotationsAtTheMoment % 2 != 0)
                {
                    distanceToBeMovedUpwards = VerticalDistanceBetweenAnnotations;
                }
            }
            else if (Orientation == ElementOrientations.Vertical)
            {
                distanceToBeMovedUpwards =
                    Convert.ToDouble(countOfAnnotationsAtTheMoment) * VerticalDistanceBetweenAnnotations;
            }

            return distanceToBeMovedUpwards;
        }
        #endregion
    }
}
