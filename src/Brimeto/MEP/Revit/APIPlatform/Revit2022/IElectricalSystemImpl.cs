/*
 * Reads two string properties of a Revit electrical system, the slot index and the phase label,
 * through try-style getters. Each getter copies the property into the out value and reports
 * success.
 */
using Autodesk.Revit.DB.Electrical;
using AdaptedAPI = Autodesk.Revit.DB.Electrical;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IElectricalSystemImpl : IElectricalSystem
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="system">Inherited Get</param>
        /// <param name="value">Inherited Get</param>
        public bool TryGetSlotIndex(Autodesk.Revit.DB.Electrical.ElectricalSystem system, out string value)
        {
            value = system.SlotIndex;
            // This is always true because the value comes straight from the property, so a
            // caller's false branch is never taken with this implementation. The string itself is
            // passed on unchanged.
            return true;
        }
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="system">Inherited Get</param>
        /// <param name="value">Inherited Get</param>
        public bool TryGetPhaseLabel(Autodesk.Revit.DB.Electrical.ElectricalSystem system, out string value)
        {
            value = system.PhaseLabel;
            return true;
        }

        public IElectricalSystemImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
