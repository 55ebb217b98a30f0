/*
 * Decides during interactive selection which elements may be picked as parts of a switch range.
 * Only family instances qualify. Each is tried in turn as a frame, cover, insert, junction box and
 * extrusion, and the first part type that reports IsValid accepts it. References are never
 * accepted.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class SwitchRangePartSelectionFilter : ISelectionFilter
    {
        #region Declarations

        private readonly ISwitchRangeLinkReader linkReader;
        private readonly IRangeBoxGeometry rangeBoxGeometry;

        #endregion
        #region Constructors


        public SwitchRangePartSelectionFilter(
            ISwitchRangeLinkReader linkReader,
            IRangeBoxGeometry rangeBoxGeometry)
        {
            this.linkReader = linkReader ?? throw new ArgumentNullException(nameof(linkReader));
            this.rangeBoxGeometry = rangeBoxGeometry ?? throw new ArgumentNullException(nameof(rangeBoxGeometry));
        }

        #endregion
        #region Public methods


        public bool AllowElement(Element element)
        {
            if (!(element is FamilyInstance familyInstance))
            {
                return false;
            }

            // The frame is built first because the cover, insert and junction box checks take its
            // FrameGangWidthThickness. The cover and insert checks also take the frame itself,
            // even when it is not valid.
            var frame = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(
                familyInstance,
                linkReader,
                rangeBoxGeometry);

            if (frame.IsValid)
            {
                return true;
            }
            
            // The junction box check receives the zero point (0, 0, 0) as its position.
            var origin = new XYZ();

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover(
                familyInstance,
                linkReader,
                frame,
                linkReader.ReadElementNumber(familyInstance),
                (CoverClassType)linkReader.ReadCoverClass(familyInstance),
                frame.FrameGangWidthThickness).IsValid)
            {
                return true;
            }

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert(
                familyInstance,
                linkReader,
                frame,
                linkReader.ReadElementNumber(familyInstance),
                frame.FrameGangWidthThickness).IsValid)
            {
                return true;
            }

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox(
                familyInstance,
                linkReader,
                origin,
                linkReader.ReadElementNumber(familyInstance),
                frame.FrameGangWidthThickness).IsValid)
            {
                return true;
            }

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchExtrusion(
                familyInstance,
                linkReader).IsValid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This always returns false, so faces, edges and other references can't be picked with
        /// this filter.
        /// </summary>
        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }

        #endregion

    }
}
