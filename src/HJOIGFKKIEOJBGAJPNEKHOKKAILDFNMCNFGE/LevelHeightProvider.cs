/*
 * Computes how far a family instance's location lies above its level, in millimetres. The level
 * comes from the instance itself, else from its host, else from the highest level below the
 * instance's location. If none is found, a MessageCodeException is thrown. The level's project
 * elevation is converted from feet to millimetres and subtracted from the location's Z.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class LevelHeightProvider : ILevelHeightProvider
    {
        #region Declarations

        /// <summary>
        /// The current Revit document.
        /// </summary>
        private readonly Document document;

        #endregion
        #region Constructors


        public LevelHeightProvider(Document document)
        {
            this.document = document ?? throw new ArgumentNullException(nameof(document));
        }

        #endregion
        #region Public methods


        /// <summary>
        /// Example: an instance with no own or host level sits at Z 4500 mm in a document with
        /// levels at 0 and 3000 mm. It resolves to the 3000 mm level and returns 1500. The result
        /// is negative when the location lies below the level found.
        /// </summary>
        public double GetHeightAboveLevel(FamilyInstance familyInstance)
        {
            var level = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetLevel(familyInstance);

            if (level == null)
            {
                level = GetHostLevel(familyInstance);
            }

            if (level == null)
            {
                level = GetLevelBelow(MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(familyInstance).Z);
            }

            if (level == null)
            {
                throw new FHBIMKPIINIIABMLIGBBMMDGFBJPGJABFIFC.MessageCodeException(1397883122);
            }

            var levelElevation = DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.FeetToMillimeters(level.ProjectElevation);

            return MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(familyInstance).Z - levelElevation;
        }

        /// <summary>
        /// The comparison runs in feet against each level's ProjectElevation. It is strict, so a
        /// level exactly at the elevation is skipped, and null is returned when no level lies
        /// below.
        /// </summary>
        private Level GetLevelBelow(double elevation)
        {
            return MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.DocumentLookups
                .GetElements<Level>(document)
                .OrderBy(
                    item => item.ProjectElevation)
                .ToList()
                .Where(item => item.ProjectElevation < DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(elevation))
                .LastOrDefault();
        }

        private Level GetHostLevel(FamilyInstance familyInstance)
        {
            Level level = null;
            var host = familyInstance.Host;

            if (host != null)
            {
                level = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetLevel(host);

                // Only MEP curves fall back to their ReferenceLevel. Any other host without a
                // level yields null.
                if (level == null &&
                    host is MEPCurve)
                {
                    level = (host as MEPCurve).ReferenceLevel;
                }
            }

            return level;
        }

        #endregion

    }
}
