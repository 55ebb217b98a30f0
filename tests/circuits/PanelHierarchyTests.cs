using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// Panels are ordered from the main panel down the power circuits that feed the sub-panels.
    /// </summary>
    public class PanelHierarchyTests
    {
        internal static FamilyInstance AddPanel(Document document, string name)
        {
            var family = document.Add(new Family { Name = name, FamilyCategory = new Category(BuiltInCategory.OST_ElectricalEquipment) });
            family.AddParameter(new InternalDefinition("Part Type", BuiltInParameter.FAMILY_CONTENT_PART_TYPE), StorageType.Integer, (int)PartType.PanelBoard);
            var symbol = document.Add(new FamilySymbol { Name = name, Family = family });
            return document.Add(new FamilyInstance { Symbol = symbol });
        }

        internal static ElectricalSystem Feed(Document document, FamilyInstance panel, params FamilyInstance[] loads)
        {
            var circuit = ElectricalSystem.Create(document, loads.Select(item => item.Id).ToList(), ElectricalSystemType.PowerCircuit);
            circuit.SelectPanel(panel);
            return circuit;
        }

        [Fact]
        public void PanelsAreOrderedFromTheMainPanelDown()
        {
            var document = new Document();
            using (var transaction = new Transaction(document, "panels"))
            {
                transaction.Start();
                var main = AddPanel(document, "Main");
                var floor = AddPanel(document, "Floor");
                var room = AddPanel(document, "Room");
                var lamp = document.Add(new FamilyInstance());
                Feed(document, main, floor, lamp);
                Feed(document, floor, room);
                transaction.Commit();

                var hierarchy = new PanelHierarchy(new[] { room, main }.ToList());

                Assert.Equal(new[] { main, floor, room }, hierarchy.LstPanelsOrderedTopDown);
                Assert.Equal(new[] { main }, hierarchy.LstMainPanels);
                Assert.Equal(new[] { floor }, hierarchy.GetChildPanelsForPanel(main));
            }
        }
    }
}
