using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Tests.Circuits;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// A panel finds a circuit by "name/number", then by number alone, and only for a voltage and
    /// pole count its distribution system carries.
    /// </summary>
    public class ScElPanelTests
    {
        private static ElectricalSystem Circuit(Document document, FamilyInstance panel, string name, string number)
        {
            var circuit = PanelHierarchyTests.Feed(document, panel, document.Add(new FamilyInstance()));
            circuit.AddParameter(new ExternalDefinition("Circuit_Name", SharedParameterList.Circuit_Name.Guid), StorageType.String, name);
            circuit.AddParameter(new InternalDefinition("Number", BuiltInParameter.RBS_ELEC_RATED_CAPACITY), StorageType.String, number);
            return circuit;
        }

        [Fact]
        public void ACircuitIsFoundByNameAndNumberOrNumberForASupportedVoltage()
        {
            var document = new Document();
            ElectricalSystem light, socket;
            FamilyInstance panel;
            using (var transaction = new Transaction(document, "panel"))
            {
                transaction.Start();
                panel = PanelHierarchyTests.AddPanel(document, "Main");
                var system = document.Add(new DistributionSysType { ElectricalPhase = ElectricalPhase.SinglePhase, VoltageLineToGround = new VoltageType { MinValue = 220, MaxValue = 240 } });
                panel.AddParameter(new InternalDefinition("Distribution System", (BuiltInParameter)(-1140064)), StorageType.ElementId, system.Id);
                light = Circuit(document, panel, "Light", "1");
                socket = Circuit(document, panel, "Socket", "2");
                transaction.Commit();
            }

            var scElPanel = new ScElPanel(panel);

            Assert.Same(socket, scElPanel.FindElectricalSystem("Socket/2", 1, 230));
            Assert.Same(light, scElPanel.FindElectricalSystem("Other/1", 1, 230));
            Assert.Null(scElPanel.FindElectricalSystem("Socket/2", 1, 400));
        }
    }
}
