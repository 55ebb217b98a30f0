using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using ElectricalPanels;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.EL.BL.EIBLInstallationCW;
using SpaceSelection.Data;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// A panel's load data names each device once, however many of its connectors reach the panel
    /// directly or through sub-circuits, and names the panel itself too.
    /// </summary>
    public class PanelModelTests
    {
        [Fact]
        public void DevicesAreNamedOnceAndThePanelWithThem()
        {
            var document = new Document();
            FamilyInstance panel, device;
            ElectricalSystem circuit;
            Connector first, second;
            using (var transaction = new Transaction(document, "panel"))
            {
                transaction.Start();
                panel = PanelHierarchyTests.AddPanel(document, "Main");
                device = document.Add(new FamilyInstance());
                first = new Connector(device, 1, Domain.DomainElectrical);
                second = new Connector(device, 2, Domain.DomainElectrical);
                device.MEPModel.ConnectorManager.Connectors.Insert(first);
                device.MEPModel.ConnectorManager.Connectors.Insert(second);
                circuit = PanelHierarchyTests.Feed(document, panel, device);
                transaction.Commit();
            }
            var load = new ConnectorData(1.0, 1, new DoubleKeyDictionary<EPhases, string>(), new DoubleKeyDictionary<EPhases, string>(), new Dictionary<string, int>());
            var direct = new List<ConnectorWithConnectorData> { new ConnectorWithConnectorData(new ConnectorModel(first), load) };
            var sub = new List<ElectricalSystemWithConnectors> { new ElectricalSystemWithConnectors(circuit, new List<ConnectorWithConnectorData> { new ConnectorWithConnectorData(new ConnectorModel(second), load) }) };
            var table = new NumericTwoLevelDictionary<EPhases, string>();
            var sheet = new SystemFactSheet(circuit, direct, sub, table, table, table, table, new Dictionary<string, int>(), new Dictionary<string, int>());
            var panelData = new PanelLoadData(panel, new List<SystemFactSheet> { sheet }, null, null, null, null, null, null, null);
            var model = new PanelModel(new List<PanelLoadData> { panelData });

            Assert.Equal(2, model.GetAllConnectorData().Count);
            Assert.Equal(new[] { device }, model.GetConnectedFamilyInstances());
            Assert.Equal(new[] { device, panel }, model.GetAllFamilyInstances());
            Assert.Same(panelData, model.GetPanelData(new CWPanel(panel)));
            Assert.Same(sheet, model.GetElectricalSystemData(circuit.Id));
        }
    }
}
