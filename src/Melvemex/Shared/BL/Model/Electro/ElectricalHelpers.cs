using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace Melvemex.Shared.BL.Model.Electro
{
    public static class ElectricalHelpers
    {
        public static IEnumerable<FamilyInstance> GetAllElectricalFixtures(Document doc)
        {
            return new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ElectricalFixtures).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>();
        }

        /// <summary>
        /// The circuit that feeds the element, not one the element itself feeds; null without one.
        /// </summary>
        public static ElectricalSystem GetElectricalSystem(FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel?.GetElectricalSystems().FirstOrDefault(item => item.BaseEquipment == null || item.BaseEquipment.Id != familyInstance.Id);
        }

        /// <summary>
        /// The panel that feeds the element; null without a circuit.
        /// </summary>
        public static string GetStartPanel(FamilyInstance familyInstance)
        {
            return GetElectricalSystem(familyInstance)?.PanelName;
        }

        public static string GetBaseEquipmentNameAndCircuitNumber(ElectricalSystem electricalSystem)
        {
            return electricalSystem.PanelName + "/" + electricalSystem.CircuitNumber;
        }

        public static string GetParameterString(this Element element, BuiltInParameter parameter)
        {
            return element.get_Parameter(parameter)?.AsString();
        }
    }
}
