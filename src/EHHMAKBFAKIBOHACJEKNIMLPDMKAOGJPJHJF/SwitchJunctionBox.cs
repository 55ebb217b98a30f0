/*
 * Wraps a placed junction box instance and decides whether it is equivalent to another one. The
 * constructor checks its inputs, wraps the instance's type for size comparison, and fixes a
 * distance once from the start point, the instance's location, the element count and the extent.
 * Spout parts are supplied afterwards through the settable list. Matches is called with another
 * part and returns true only when it is also a junction box that agrees on spout count, the base
 * part checks, distance, type size and spouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    public class SwitchJunctionBox : SwitchPart
    {
        private readonly double _distance;
        private readonly double _elementNumber;
        private readonly SwitchJunctionBoxSymbol _junctionBoxFamilySymbol;

        private List<SwitchExtrusion> _spoutFamilyInstances;


        public SwitchJunctionBox(FamilyInstance familyInstance, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ISwitchRangeLinkReader kind, XYZ startPoint, double numberOfElements, double extent) : base(familyInstance, kind)
        {
            // Starts empty so that Matches can read Count before any spouts are assigned.
            _spoutFamilyInstances = new List<SwitchExtrusion>(0);

            if (startPoint == null) throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234140));
            // Only values below 1 are rejected, so fractional counts such as 1.5 are accepted.
            if (numberOfElements < 1) throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234190));

            _junctionBoxFamilySymbol = new SwitchJunctionBoxSymbol(familyInstance.Symbol);
            _elementNumber = numberOfElements;

            var symbolInfo = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetLocationInMillimeters(familyInstance);
            // Computed once here, so later moves of the instance do not change Distance.
            _distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.GetOffset(startPoint, symbolInfo, numberOfElements, extent);
        }

        public double Distance => _distance;
        public double ElementNumber => _elementNumber;
        /// <summary>
        /// Drops the fraction, so 2.7 gives 2; because values are at least 1, this equals rounding
        /// down.
        /// </summary>
        public int ElementNumberIntegralPart => (int)Math.Truncate(ElementNumber);

        public override bool IsValid => Classifier.ReadPartKind(FamilyInstance).Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234220), StringComparison.Ordinal);

        private SwitchJunctionBoxSymbol JunctionBoxFamilySymbol => _junctionBoxFamilySymbol;

        public List<SwitchExtrusion> SpoutFamilyInstances
        {
            get => _spoutFamilyInstances;
            set => _spoutFamilyInstances = value;
        }

        public override bool Matches(SwitchPart other)
        {
            bool result;

            try
            {
                SwitchJunctionBox that = other as SwitchJunctionBox;

                result = that != null &&
                         SpoutFamilyInstances.Count == that.SpoutFamilyInstances.Count &&
                         base.Matches(that);

                // The cheap checks run first, and a failure returns before distances and spouts
                // are compared.
                if (!result)
                {
                    return false;
                }

                // Tolerance of 0.01, so 100.004 against 100.0 still matches.
                result &= Math.Abs(Distance - that.Distance) < 0.01;
                result &= JunctionBoxFamilySymbol.SizeMatches(that.JunctionBoxFamilySymbol);

                // Each spout of the other box must match some spout here; two of its spouts may
                // both match the same one here.
                foreach (var familyspout in that.SpoutFamilyInstances)
                {
                    result &= SpoutFamilyInstances.Any(item => item.Matches(familyspout));

                    if (!result)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add(key: CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234248), value: ex.Message);
                MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF.PolicyExceptionHandler.Handle(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2766),
                    ex);
                // Any exception during comparison is reported and counted as no match.
                result = false;
            }

            return result;
        }
    }
}
