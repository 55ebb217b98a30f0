using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DorriZo.BLFamilySystem.Families;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Tests.Circuits;
using Xunit;

namespace Tests.Rest2
{
    /// <summary>
    /// The tag generation access finds the panel a tag names, for a voltage and pole count its
    /// distribution system carries.
    /// </summary>
    public class TagGenerationSettingsAccessTests
    {
        [Fact]
        public void PanelIsFoundByTagVoltageAndPoles()
        {
            var document = new Document();
            FamilyInstance sub = null;
            using (var transaction = new Transaction(document, "panels"))
            {
                transaction.Start();
                var system = document.Add(new DistributionSysType { ElectricalPhase = ElectricalPhase.SinglePhase, VoltageLineToGround = new VoltageType { MinValue = 220, MaxValue = 240 } });
                foreach (var name in new[] { "Main", "Sub" })
                {
                    sub = PanelHierarchyTests.AddPanel(document, name);
                    sub.AddParameter(new ExternalDefinition("PANELNAME", SharedParameterList.PANELNAME.Guid), StorageType.String, name);
                    sub.AddParameter(new InternalDefinition("Distribution System", (BuiltInParameter)(-1140064)), StorageType.ElementId, system.Id);
                }
                transaction.Commit();
            }

            var access = new RevitDocumentsTagGenerationAdvancedSettingsAccess(document);

            Assert.Same(sub, access.GetFamilyInstancesByTagValue("sub", 230, 1).Single());
            Assert.Empty(access.GetFamilyInstancesByTagValue("Sub", 400, 1));
        }
    }
}
