/*
 * Copies an MEPModel's electrical systems, or its assigned electrical systems, into a new HashSet.
 * The result is null when Revit reports no set, so callers must check for null.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{ 
    /// <inheritdoc />
    public class IMEPModelImpl : IMEPModel
    {
        /// <inheritdoc />
        public ISet<ElectricalSystem> GetElectricalSystems(MEPModel ele2)
        {
            var set = ele2.ElectricalSystems;
            // Cast throws InvalidCastException if an item is not an ElectricalSystem, and the
            // HashSet drops duplicates.
            return set != null ? new HashSet<ElectricalSystem>(set.Cast<ElectricalSystem>()) : null;
        }

        /// <inheritdoc />
        public ISet<ElectricalSystem> GetAssignedElectricalSystems(MEPModel ele2)
        {
            var set = ele2.AssignedElectricalSystems;
            return set != null ? new HashSet<ElectricalSystem>(set.Cast<ElectricalSystem>()) : null;
        }
    }
}
