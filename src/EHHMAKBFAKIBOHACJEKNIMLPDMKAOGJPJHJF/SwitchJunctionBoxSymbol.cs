/*
 * Wraps a junction box family type. It reads the size from a shared parameter as a double, and
 * converts implicitly to the configurator's own junction box type built over the same
 * FamilySymbol.
 */
using Autodesk.Revit.DB;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    public class SwitchJunctionBoxSymbol : SwitchPartSymbol
    {
        /// <summary>The configurator's models read the same type through their own reader.</summary>
        public static implicit operator Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols.JunctionBoxFamilySymbol(SwitchJunctionBoxSymbol symbol) => new Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols.JunctionBoxFamilySymbol(symbol.FamilySymbol);

        public SwitchJunctionBoxSymbol(FamilySymbol familySymbol) : base(familySymbol)
        {

        }

        /// <summary>
        /// Returns the raw double of the parameter, with no unit conversion.
        /// </summary>
        public override double GetSize() => GetParameter().AsDouble();

        private Parameter GetParameter() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilySymbol, FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML);
    }
}
