using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// A starter point that cascades from a fixture takes the panel and circuit that feed that
    /// fixture instead of its own.
    /// </summary>
    public class StarterCascadingTests
    {
        [Fact]
        public void CascadingStarterPointTakesTheFeedOfItsCascadingPanel()
        {
            var document = new Document();
            using (var transaction = new Transaction(document, "feed"))
            {
                transaction.Start();
                var main = PanelHierarchyTests.AddPanel(document, "Main");
                main.Name = "Main";
                var fixture = document.Add(new FamilyInstance { Category = new Category(BuiltInCategory.OST_ElectricalFixtures) });
                fixture.AddParameter(new InternalDefinition("Panel Name", BuiltInParameter.RBS_ELEC_PANEL_NAME), StorageType.String, "Sub");
                var circuit = PanelHierarchyTests.Feed(document, main, fixture);
                circuit.CircuitNumber = "7";
                transaction.Commit();
            }
            var starterPoint = new GenericDTO(new DTOClassDefinition("StarterPoint", new[]
            {
                new DTOPropertyDefinition("198826", EDataType.String), new DTOPropertyDefinition("198840", EDataType.String),
                new DTOPropertyDefinition("204996", EDataType.Boolean), new DTOPropertyDefinition("205018", EDataType.String)
            }));
            starterPoint.set_Values("198826", "Own");
            starterPoint.set_Values("198840", "1");
            starterPoint.set_Values("204996", true);
            starterPoint.set_Values("205018", "Sub");

            var solver = new StarterCascadingPanelCircuitSolver(document, starterPoint, CircuitNameType.CircuitNumber);

            Assert.Equal("Main", solver.StrPanel);
            Assert.Equal("Main/7", solver.StrCircuit);
            Assert.Equal(CircuitNameType.CircuitName, solver.CircuitNameTypeOut);
        }
    }
}
