/*
 * Socket annotations reuse the base layout with a tighter horizontal spacing of 3, which also
 * scales every position from center: 4 descriptions span -4.5 to 4.5 before the etomOffset
 * correction.
 */
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace SwitchRangeConfigurator.DynamicSignalLine
{
    public class SocketAnnotationGenerator : AnnotationGenerator
    {
        #region Constructors
        public SocketAnnotationGenerator(ElementOrientations orientation, int totalCountOfDescriptions, double scalingFactor) : base(orientation, totalCountOfDescriptions, scalingFactor)
        {
        }
        #endregion

        #region AnnotationGenerator

        public override double HorizontalDistanceBetweenAnnotations => 3;
        #endregion
    }
}
