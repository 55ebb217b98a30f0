using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.EL.Addin;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The circuit helpers: hand on to ElectricalSystemExtensions.
    /// </summary>
    public static class CircuitHelper
    {
        public static IEnumerable<FamilyInstance> GetFamilyInstancesFromDirectDistributionSystem(ElectricalSystem electricalSystem) => electricalSystem.GetFamilyInstancesFromDirectDistributionSystem();

        public static string GetCircuitNameValue(ElectricalSystem electricalSystem) => electricalSystem.GetCircuitNameValue();

        public static string ComputeValueToCircuitParameter(ElectricalSystem electricalSystem, CircuitNameType circuitNameType) => electricalSystem.ComputeValueToCircuitParameter(circuitNameType);

        public static void RemoveFromDirectDistribution(ElectricalSystem electricalSystem, FamilyInstance familyInstance, NewTransaction newTransaction) => electricalSystem.RemoveFromDirectDistribution(familyInstance, newTransaction);

        public static void RemoveFromDirectDistribution(ElectricalSystem electricalSystem, List<FamilyInstance> familyInstances, NewTransaction newTransaction) => electricalSystem.RemoveFromDirectDistribution(familyInstances, newTransaction);

        public static int GetStartCircuitNumberValue(ElectricalSystem electricalSystem) => electricalSystem.GetStartCircuitNumberValue();

        public static IEnumerable<string> GetLoadClassifications(ElectricalSystem electricalSystem) => electricalSystem.GetLoadClassifications();

        public static double GetEndCircuitNumberValueInSquareMeters(ElectricalSystem electricalSystem, EPhases phase) => electricalSystem.GetEndCircuitNumberValueInSquareMeters(phase);

        public static double GetStartCircuitNumberBase0ValueInSquareMeters(ElectricalSystem electricalSystem, EPhases phase) => electricalSystem.GetStartCircuitNumberBase0ValueInSquareMeters(phase);

        public static void SelectPanels(ElectricalSystem electricalSystem, FamilyInstance panel) => electricalSystem.SelectPanels(panel);

        public static void SetCircuitNameSharedValue(ElectricalSystem electricalSystem, string circuitName, NewTransaction newTransaction) => electricalSystem.SetCircuitNameSharedValue(circuitName, newTransaction);
    }
}
