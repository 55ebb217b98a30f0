using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DorriZo.Checker;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Tests.Circuits;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// Fixtures that a DTO puts on a panel's circuit by name join that circuit and carry its name.
    /// </summary>
    public class CircuitAssignmentTests
    {
        private static FamilyInstance Fixture(Document document)
        {
            var fixture = document.Add(new FamilyInstance());
            fixture.AddParameter(new InternalDefinition("Electrical Data", (BuiltInParameter)(-1114241)), StorageType.String, "230 205582/1-100 VA");
            fixture.AddParameter(new ExternalDefinition("Electrical_System_Name", SharedParameterList.Electrical_System_Name.Guid), StorageType.String, "");
            return fixture;
        }

        [Fact]
        public void FixturesJoinThePanelsCircuitOfThatName()
        {
            var document = new Document();
            ElectricalSystem kitchen;
            var fixtures = new List<FamilyInstance>();
            using (var transaction = new Transaction(document, "panel"))
            {
                transaction.Start();
                var panel = PanelHierarchyTests.AddPanel(document, "Main");
                panel.AddParameter(new ExternalDefinition("PANELNAME", SharedParameterList.PANELNAME.Guid), StorageType.String, "Main");
                var system = document.Add(new DistributionSysType { ElectricalPhase = ElectricalPhase.SinglePhase, VoltageLineToGround = new VoltageType { MinValue = 220, MaxValue = 240 } });
                panel.AddParameter(new InternalDefinition("Distribution System", (BuiltInParameter)(-1140064)), StorageType.ElementId, system.Id);
                kitchen = PanelHierarchyTests.Feed(document, panel, document.Add(new FamilyInstance()));
                kitchen.AddParameter(new ExternalDefinition("Circuit_Name", SharedParameterList.Circuit_Name.Guid), StorageType.String, "Kitchen");
                fixtures.Add(Fixture(document));
                fixtures.Add(Fixture(document));
                transaction.Commit();
            }
            var dto = new GenericDTO(new DTOClassDefinition("Luminaire", new[] { new DTOPropertyDefinition("198826", EDataType.String), new DTOPropertyDefinition("198840", EDataType.String) }));
            dto.set_Values("198826", "Main");
            dto.set_Values("198840", "Kitchen");

            new FixtureGroupCircuitLinker(document, dto, fixtures).LinkToCircuit();

            Assert.All(fixtures, item => Assert.True(kitchen.Elements.Contains(item)));
            Assert.All(fixtures, item => Assert.Equal("Kitchen", item.GetElectricalSystemName()));
        }
    }
}
