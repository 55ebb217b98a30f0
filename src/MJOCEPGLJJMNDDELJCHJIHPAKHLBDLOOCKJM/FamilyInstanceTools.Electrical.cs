using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DorriZo.Checker;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// The electrical helpers of a family instance under the names the circuit code uses: hand on
    /// to ElectroFamilyInstanceExtensions.
    /// </summary>
    public static partial class FamilyInstanceTools
    {
        public static IEnumerable<ElectricalSystem> GetSuppliedElectricalSystems(FamilyInstance familyInstance) => familyInstance.GetSuppliedElectricalSystems();

        public static IEnumerable<ElectricalSystem> GetSuppliedElectricalSystems(FamilyInstance familyInstance, ElectricalSystemType type) => familyInstance.GetSuppliedElectricalSystems(type);

        public static IEnumerable<ElectricalSystem> GetConnectedElectricalSystems(FamilyInstance familyInstance) => familyInstance.GetConnectedElectricalSystems();

        public static ElectricalSystem GetPowerCircuit(FamilyInstance familyInstance) => familyInstance.GetPowerCircuit();

        public static bool IsConnectedTo(FamilyInstance familyInstance, ElectricalSystem electricalSystem) => familyInstance.IsConnectedTo(electricalSystem);

        public static bool IsDistributionBoard(FamilyInstance familyInstance) => familyInstance.IsDistributionBoard();

        public static List<Connector> GetPowerConnectors(FamilyInstance familyInstance) => familyInstance.GetPowerConnectors();

        public static ElementId GetDistributionSystemId(FamilyInstance familyInstance) => familyInstance.GetDistributionSystemId();

        public static bool HasDistributionSystem(FamilyInstance familyInstance) => familyInstance.HasDistributionSystem();

        public static string GetPanelName(FamilyInstance familyInstance) => familyInstance.GetPanelName();

        public static double? GetVoltage(FamilyInstance familyInstance) => familyInstance.GetVoltage();

        public static int? GetNumberOfPoles(FamilyInstance familyInstance) => familyInstance.GetNumberOfPoles();

        public static void SetElectricalSystemName(FamilyInstance familyInstance, string name, NewTransaction newTransaction) => familyInstance.SetElectricalSystemName(name, newTransaction);

        /// <summary>
        /// Where wires meet the instance: its first power connector, seen from the instance's
        /// insertion point in its own unturned frame, in millimetres; zero when it has none.
        /// </summary>
        public static XYZ GetPowerConnectorOffset(FamilyInstance familyInstance)
        {
            Connector connector = familyInstance.GetPowerConnectors().FirstOrDefault();
            if (connector == null)
            {
                return XYZ.Zero;
            }
            return familyInstance.GetTransform().Inverse.OfPoint(connector.Origin).FromFeetToMm();
        }

        /// <summary>
        /// Whether the instance draws bus segments: its BUS_CODING yes/no value; null without it.
        /// </summary>
        public static bool? GetBusCoding(FamilyInstance familyInstance)
        {
            Parameter parameter = familyInstance.GetSharedParameter(Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem.SharedParameterList.BUS_CODING);
            return parameter == null ? (bool?)null : parameter.AsInteger() != 0;
        }
    }
}
