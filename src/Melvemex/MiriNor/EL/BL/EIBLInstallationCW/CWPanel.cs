using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DorriZo.Checker;

namespace Melvemex.MiriNor.EL.BL.EIBLInstallationCW
{
    /// <summary>
    /// A panel of the installation tree, known by its name and element id; its circuits are the
    /// power circuits it supplies.
    /// </summary>
    public class CWPanel : IDisposable
    {
        private FamilyInstance panel;

        public CWPanel(FamilyInstance panel)
        {
            this.panel = panel;
        }

        public string Id => panel.Name;

        public int ElementId => panel.Id.IntegerValue;

        public IEnumerable<CWCircuit> GetCWCircuits()
        {
            return panel.GetSuppliedElectricalSystems(ElectricalSystemType.PowerCircuit).Select(item => new CWCircuit(item)).ToList();
        }

        /// <summary>
        /// Lets go of the panel; the wrapper is not used afterwards.
        /// </summary>
        public void Dispose()
        {
            panel = null;
        }
    }
}
