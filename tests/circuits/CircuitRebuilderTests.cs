using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// Rebuilding a panel's circuits runs in one transaction group: when the new circuits can't be
    /// made (no platform adapter here), the emptied circuit is back as it was.
    /// </summary>
    public class CircuitRebuilderTests
    {
        [Fact]
        public void AFailedRebuildLeavesTheCircuitAsItWas()
        {
            var document = new Document();
            FamilyInstance panel, device;
            ElectricalSystem circuit;
            using (var transaction = new Transaction(document, "circuit"))
            {
                transaction.Start();
                panel = PanelHierarchyTests.AddPanel(document, "Main");
                device = document.Add(new FamilyInstance());
                var load = new Connector(device, 1, Domain.DomainElectrical) { ElectricalSystemType = ElectricalSystemType.PowerCircuit };
                device.MEPModel.ConnectorManager.Connectors.Insert(load);
                circuit = PanelHierarchyTests.Feed(document, panel, device);
                var feed = new Connector(circuit, 1, Domain.DomainElectrical);
                circuit.ConnectorManager.Connectors.Insert(feed);
                feed.ConnectTo(load);
                transaction.Commit();
            }

            Assert.ThrowsAny<Exception>(() => new CircuitRebuilder(document, null, null).RecreateCircuits(new List<FamilyInstance> { panel }, out _));

            Assert.Same(panel, circuit.BaseEquipment);
            Assert.True(circuit.Elements.Contains(device));
        }

        [Fact]
        public void PolesComeFromThePowerTypeOnlyForAPoweredDeviceThatIsNoPanel()
        {
            Assert.Equal(3, NumberOfPoles.Get(EPowerType.SinglePhase, PartType.PanelBoard, false));
            Assert.Equal(1, NumberOfPoles.Get(EPowerType.ThreePhaseStar, PartType.Union, false));
            Assert.Equal(2, NumberOfPoles.Get(EPowerType.TwoPhase, PartType.Union, true));
            Assert.Equal(ElectricalSystemType.PowerBalanced, NumberOfPoles.GetElectricalSystemType(EPowerType.ThreePhase, false, false));
        }
    }
}
