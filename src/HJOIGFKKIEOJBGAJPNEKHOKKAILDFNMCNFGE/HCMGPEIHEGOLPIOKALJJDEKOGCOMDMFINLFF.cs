using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class HCMGPEIHEGOLPIOKALJJDEKOGCOMDMFINLFF : ISelectionFilter
    {
        #region Declarations

        private readonly ISwitchRangeLinkReader familyParameters;
        private readonly IRangeBoxGeometry familySettings;

        #endregion
        #region Constructors


        public HCMGPEIHEGOLPIOKALJJDEKOGCOMDMFINLFF(
            ISwitchRangeLinkReader familyParameters,
            IRangeBoxGeometry familySettings)
        {
            this.familyParameters = familyParameters ?? throw new ArgumentNullException(nameof(familyParameters));
            this.familySettings = familySettings ?? throw new ArgumentNullException(nameof(familySettings));
        }

        #endregion
        #region Public methods


        /// <summary>
        /// Accepts only family instances that some part of a switch range accepts as valid, trying
        /// frame, cover, insert, box and the last kind in turn, so that the first match wins.
        /// </summary>
        public bool AllowElement(Element element)
        {
            if (!(element is FamilyInstance familyInstance))
            {
                return false;
            }

            var frame = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(
                familyInstance,
                familyParameters,
                familySettings);

            if (frame.IsValid)
            {
                return true;
            }
            
            // An origin at zero is passed here instead of the frame, so this check depends only on
            // the instance and its parameters.
            var origin = new XYZ();

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover(
                familyInstance,
                familyParameters,
                frame,
                familyParameters.ReadElementNumber(familyInstance),
                (CoverClassType)familyParameters.ReadCoverClass(familyInstance),
                frame.FrameGangWidthThickness).IsValid)
            {
                return true;
            }

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert(
                familyInstance,
                familyParameters,
                frame,
                familyParameters.ReadElementNumber(familyInstance),
                frame.FrameGangWidthThickness).IsValid)
            {
                return true;
            }

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox(
                familyInstance,
                familyParameters,
                origin,
                familyParameters.ReadElementNumber(familyInstance),
                frame.FrameGangWidthThickness).IsValid)
            {
                return true;
            }

            if (new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchExtrusion(
                familyInstance,
                familyParameters).IsValid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only whole elements can be picked, never references such as faces or edges.
        /// </summary>
        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }

        #endregion

    }
}
