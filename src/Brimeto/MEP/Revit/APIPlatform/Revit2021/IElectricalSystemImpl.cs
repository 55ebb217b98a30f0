/*
 * Exposes an electrical system's slot index and phase label through a Try-pattern. On this
 * platform both values are read directly from ElectricalSystem properties, and each method returns
 * true unconditionally, so a caller's failure branch is never reached here.
 */
using Autodesk.Revit.DB.Electrical;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IElectricalSystemImpl : IElectricalSystem
    {
        public bool TryGetSlotIndex(Autodesk.Revit.DB.Electrical.ElectricalSystem electricalSystem, out string slotIndex)
        {
            slotIndex = electricalSystem.SlotIndex;
            return true;
        }

        public bool TryGetPhaseLabel(Autodesk.Revit.DB.Electrical.ElectricalSystem electricalSystem, out string phaseLabel)
        {
            phaseLabel = electricalSystem.PhaseLabel;
            return true;
        }
    }
}
