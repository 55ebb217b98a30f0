/*
 * Neither method reads the electrical system. Each sets its out string to empty and returns false,
 * so callers always see that no GUID was found.
 */
using Autodesk.Revit.DB.Electrical;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IElectricalSystemImpl : IElectricalSystem
    {
        /// <inheritdoc />
        public bool TryGetLoadClassificationGuid(ElectricalSystem electricalSystem, out string loadClassifGuid)
        {
            // C# requires the out value to be set before returning, and it is only meaningful when
            // the result is true.
            loadClassifGuid = string.Empty;
            return false;
        }

        /// <inheritdoc />
        public bool TryGetDemandFactorGuid(ElectricalSystem electricalSystem, out string demandFactorGuid)
        {
            demandFactorGuid = string.Empty;
            return false;
        }
    }
}
