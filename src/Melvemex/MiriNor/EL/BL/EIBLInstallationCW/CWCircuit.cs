using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;
using DorriZo.Checker;
using Melvemex.EL.Addin;

namespace Melvemex.MiriNor.EL.BL.EIBLInstallationCW
{
    /// <summary>
    /// A circuit of the installation tree, known by its element id.
    /// </summary>
    public class CWGeneralCircuit : IDisposable
    {
        protected ElectricalSystem circuit;

        public CWGeneralCircuit(ElectricalSystem circuit)
        {
            this.circuit = circuit;
        }

        public int ElementId => circuit.Id.IntegerValue;

        /// <summary>
        /// Lets go of the circuit; the wrapper is not used afterwards.
        /// </summary>
        public void Dispose()
        {
            circuit = null;
        }
    }

    /// <summary>
    /// A power circuit: its number and name, and the panels it feeds.
    /// </summary>
    public class CWCircuit : CWGeneralCircuit
    {
        public CWCircuit(ElectricalSystem circuit) : base(circuit)
        {
        }

        public string Id => circuit.CircuitNumber;

        public string CircuitName => circuit.GetCircuitNameValue();

        public IEnumerable<CWPanel> GetCWPanels()
        {
            return circuit.GetFamilyInstancesFromDirectDistributionSystem().Where(item => item.IsDistributionBoard()).Select(item => new CWPanel(item)).ToList();
        }
    }
}
