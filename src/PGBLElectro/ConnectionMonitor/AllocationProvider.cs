/*
 * Gathers electrical load data for lighting fixtures in a Revit document and turns it into one IN
 * entry for each connector found. GetAllocations collects connectors in two ways: through the
 * fixtures' electrical systems of the given type, and directly from the fixtures themselves. It
 * then hands the combined list to SthAllocations, which calls ReadFromConnector on each connector
 * to read power, pole count and per-phase values. Both stages report progress through an optional
 * monitor that may be null. The document given to the constructor is used later to resolve family
 * instance names.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using PGBLElectro.ConnectionMonitor.Body;
using PGBLElectro.Logging.RevitSpecific;
using Melvemex.EL.InterfaceLayer;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.General.UserinterfaceLayer.General;

namespace PGBLElectro.ConnectionMonitor
{
    public class AllocationProvider : IAllocationProvider
    {
        private Document _doc;
        private readonly IProgressMonitor _progressMonitor;
        public AllocationProvider(Document doc, IProgressMonitor progressMonitor)
        {
            ValidationLogHelper.Log(doc, Logging.RevitSpecific.Manager.LogAction.Methodstart);
            
            _doc = doc;
            _progressMonitor = progressMonitor;
        }

        public List<IN> GetAllocations(List<FamilyInstance> allPotentialConnectedLighting, out List<OutNoGos> returnListAll)
        {
            List<IN> list = null;
            returnListAll = new List<OutNoGos>();
            // Every electrical system of the cast type is gathered from each fixture, and the
            // number found sets the length of the first progress phase.
            List<ElectricalSystem> list2 = allPotentialConnectedLighting.SelectMany((FamilyInstance item) => FamilyInstanceExtensions.GetAllElectricalSystems(item, (ElectricalSystemType)6)).ToList();
            _progressMonitor?.Start(LProMoStrings.GetString(1381368079), list2.Count, true);
            List<AllocationConnector> allConnectors = new List<AllocationConnector>();
            try
            {
                try
                {
                    foreach (ElectricalSystem item2 in list2)
                    {
                        // Each system connector is followed to the one connector it is joined to,
                        // and only End connectors are kept. Single() throws when a connector has
                        // no reference or several, and the handlers below log that exception and
                        // rethrow it. For example, a system whose three connectors each join one
                        // fixture yields three AllocationConnectors.
                        List<AllocationConnector> collection = ((MEPSystem)item2).ConnectorManager.Connectors.Cast<Connector>().Select((Connector item) => item.AllRefs.Cast<Connector>().Single()).Where((Connector item) => item.ConnectorType == ConnectorType.End)
                            .Select((Connector item) => new AllocationConnector(item))
                            .ToList();
                        allConnectors.AddRange(collection);
                        _progressMonitor?.PerformStep();
                    }
                    _progressMonitor?.SetItemStatus(LProMoStrings.GetString(1381368079), Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor.EStatusType.eSucceed, true);
                    // Fixture connectors that were not already reached through a system are
                    // appended. Matching uses AllocationConnector.Equals, so a connector found
                    // both ways is kept only once.
                    List<AllocationConnector> list3 = (from item in allPotentialConnectedLighting.SelectMany((FamilyInstance item) => FamilyInstanceExtensions.GetAllConnectors((Element)item)).Select((Connector item) => new AllocationConnector(item))
                                                       where !allConnectors.Any((AllocationConnector item2) => item2.Equals(item))
                                                       select item).ToList();
                    allConnectors.AddRange(list3);
                    // Wrappers with a null Connector are dropped here, because ReadFromConnector
                    // dereferences Connector without a check.
                    allConnectors = (from item in allConnectors
                                     where item.Connector != null
                                     select item).ToList();
                    list = SthAllocations(allConnectors);
                }
                catch (System.Exception ex)
                {
                    Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.LogException(ex);
                    throw;
                }
            }
            catch (System.Exception ex)
            {
                Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.LogException(ex);
                throw;
            }

            return list;
        }

        private List<IN> SthAllocations(List<AllocationConnector> allConnectos)
        {
            List<IN> list = new List<IN>();
            // This starts the second progress phase, sized by the number of connectors that
            // survived the filtering in GetAllocations.
            _progressMonitor?.Start(LProMoStrings.GetString(1381368080), allConnectos.Count, true);
            foreach (AllocationConnector allConnecto in allConnectos)
            {
                ProvideApparentPower provideApparentPower = ReadFromConnector(allConnecto);
                if (provideApparentPower != null)
                {
                    IN item = new IN(allConnecto, provideApparentPower);
                    list.Add(item);
                }
            }
            _progressMonitor?.SetItemStatus(LProMoStrings.GetString(1381368080), Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor.EStatusType.eSucceed, true);
            return list;
        }

        private ProvideApparentPower ReadFromConnector(AllocationConnector targetConnector)
        {
            // The as cast gives null when the connector info is not family connector info, and
            // that null is then passed on to the helper calls below.
            MEPFamilyConnectorInfo dataStorageFamilyConnectorInfo = targetConnector.Connector.GetMEPConnectorInfo() as MEPFamilyConnectorInfo;
            ValidationLogHelper.Log(dataStorageFamilyConnectorInfo);
            double power = ConnectorExtensions.GetMEPConnectorInfoPowerValue(dataStorageFamilyConnectorInfo);
            int poleCount = ConnectorExtensions.GetMEPConnectorInfoPoleCount(dataStorageFamilyConnectorInfo);
            // When no family instance is resolved, the name falls back to an empty string, so all
            // such connectors share the same key in the dictionaries.
            string familyName = ((Element)ConnectorExtensions.GetFamilyInstance(dataStorageFamilyConnectorInfo, _doc))?.Name ?? string.Empty;
            DoubleKeyDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> utilizationFactors = new DoubleKeyDictionary<Melvemex.EL.InterfaceLayer.EPhases, string>();
            DoubleKeyDictionary<Melvemex.EL.InterfaceLayer.EPhases, string> connectedCurrents = new DoubleKeyDictionary<Melvemex.EL.InterfaceLayer.EPhases, string>();
            Dictionary<string, int> quantity = new Dictionary<string, int>();
            EPhases[] array = new EPhases[3]
            {
                Melvemex.EL.InterfaceLayer.EPhases.L1,
                Melvemex.EL.InterfaceLayer.EPhases.L2,
                Melvemex.EL.InterfaceLayer.EPhases.L3
            };
            foreach (EPhases val in array)
            {
                int phaseNumber;
                // Each phase is mapped to the number 1, 2 or 3, which the helpers use to pick the
                // matching per-phase value. The default of -1 is never reached, because the array
                // holds only L1, L2 and L3.
                switch (val)
                {
                    case Melvemex.EL.InterfaceLayer.EPhases.L3:
                        phaseNumber = 3;
                        break;
                    case Melvemex.EL.InterfaceLayer.EPhases.L2:
                        phaseNumber = 2;
                        break;
                    case Melvemex.EL.InterfaceLayer.EPhases.L1:
                        phaseNumber = 1;
                        break;
                    default:
                        phaseNumber = -1;
                        break;
                }

                int key = phaseNumber;
                // Both dictionaries are keyed by phase and family name, so each connector gives
                // three entries in each. For example, L2 reads phase key 2 and stores the result
                // under (L2, familyName).
                utilizationFactors.Set(val, familyName, ConnectorExtensions.GetMEPConnectorInfoUtilizationFactorValue(dataStorageFamilyConnectorInfo, key));
                connectedCurrents.Set(val, familyName, ConnectorExtensions.GetMEPConnectorInfoCalculatedCurrentValue(dataStorageFamilyConnectorInfo, key));
            }

            // Each connector counts as a quantity of one under its family name.
            quantity.Add(familyName, 1);
            return new ProvideApparentPower(power, poleCount, utilizationFactors, connectedCurrents, quantity);
        }
    }
}
