using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DorriZo.Checker;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace DorriZo.BLFamilySystem.Families
{
    /// <summary>
    /// The document's panels and circuits and an instance's connection, as the tag generation
    /// settings access looks them up.
    /// </summary>
    public static class ElectricalConnectorUtilities
    {
        public static IEnumerable<FamilyInstance> GetRhinosFamilyInstances(this Document document)
        {
            return document.GetElements<FamilyInstance>().Where(item => item.IsDistributionBoard());
        }

        public static IEnumerable<ElectricalSystem> ElectricalSystems(this Document document)
        {
            return document.GetElements<ElectricalSystem>();
        }

        public static bool IsInElectricalSystem(FamilyInstance familyInstance)
        {
            return familyInstance.GetConnectedElectricalSystems().Any();
        }

        public static void SetDistributionSystem(FamilyInstance familyInstance, ElementId id, NewTransaction transaction)
        {
            familyInstance.SetDistributionSystemId(id, transaction);
        }
    }
}
