using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.Shared.General.Exceptions;
using Xunit;

namespace Tests.P2
{
    public class CascadingPanelSolverTests
    {
        private static Document DocumentWithCascadingPanel()
        {
            var doc = new Document();
            using (var t = new Transaction(doc, "setup"))
            {
                t.Start();
                var main = doc.Add(new FamilyInstance { Name = "MAIN", Category = new Category(BuiltInCategory.OST_ElectricalEquipment) });
                var sub = doc.Add(new FamilyInstance { Category = new Category(BuiltInCategory.OST_ElectricalFixtures) });
                sub.MEPModel = new MEPModel(sub);
                sub.AddParameter(new InternalDefinition("Panel Name", BuiltInParameter.RBS_ELEC_PANEL_NAME), StorageType.String, "SUB1");
                var system = ElectricalSystem.Create(doc, new List<ElementId> { sub.Id }, ElectricalSystemType.PowerCircuit);
                system.SelectPanel(main);
                system.CircuitNumber = "3";
                t.Commit();
            }
            return doc;
        }

        [Fact]
        public void CascadingPanelFeedReplacesTheStartPanelAndCircuit()
        {
            var input = new CascadingPanelSolverInput("P0", "1", true, true, true, "SUB1");
            var solver = new CascadingPanelSolver(DocumentWithCascadingPanel(), input, CircuitNameType.CircuitNumber);
            Assert.Equal("MAIN", solver.StrPanel);
            Assert.Equal("MAIN/3", solver.StrCircuit);
            Assert.Equal(CircuitNameType.CircuitName, solver.CircuitNameTypeOut);
        }

        [Fact]
        public void WithoutCascadingOrWithUnknownPanelTheInputIsKept()
        {
            var doc = DocumentWithCascadingPanel();
            var notCascading = new CascadingPanelSolver(doc, new CascadingPanelSolverInput("P0", null, true, true, null, "SUB1"), CircuitNameType.CircuitNameAndNumber);
            Assert.Equal("P0", notCascading.StrPanel);
            Assert.Equal(string.Empty, notCascading.StrCircuit);
            Assert.Equal(CircuitNameType.CircuitNameAndNumber, notCascading.CircuitNameTypeOut);

            var unknown = new CascadingPanelSolver(doc, new CascadingPanelSolverInput("P0", "1", true, true, true, "OTHER"), CircuitNameType.CircuitNumber);
            Assert.Equal("1", unknown.StrCircuit);
            Assert.Throws<EStabiException>(() => new CascadingPanelSolver(null, new CascadingPanelSolverInput("P0", "1", false, false, null, null), CircuitNameType.CircuitNumber));
        }
    }
}
