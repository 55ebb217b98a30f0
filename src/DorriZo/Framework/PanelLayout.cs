namespace DorriZo.Framework.FamilyHandling.BBL
{
    using Autodesk.Revit.DB;
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    /// <summary>
    /// Where a part spanning some of a frame's gangs stands: the frame's location is its first
    /// gang's, and the gangs follow one pitch apart along the frame, rightwards when horizontal
    /// and downwards when vertical. Positions are in millimetres.
    /// </summary>
    public class PanelLayout
    {
        private readonly XYZ start;
        private readonly XYZ direction;

        public PanelLayout(FamilyInstance frame, ElementOrientations orientation)
        {
            start = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(frame);
            direction = orientation == ElementOrientations.Vertical ? -XYZ.BasisZ : frame.HandOrientation;
        }

        /// <summary>The point at the given place, counted in gangs from the first gang.</summary>
        public XYZ GetPanelElementPosition(double placement, double gangPitch) => start + direction * (placement * gangPitch);
    }

    public static class SupportLayerFamilies
    {
        /// <summary>A part spanning gangs from the given one stands at the middle of its span.</summary>
        public static double GetElementPlacement(int gang, int span) => gang + (span - 1) / 2.0;
    }
}
