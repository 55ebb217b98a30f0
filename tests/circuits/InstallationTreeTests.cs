using System;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.EL.BL.EIBLInstallationCW;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// The installation tree runs from the main panel through its circuits to the panels they
    /// feed: a circuit below a sub-panel is found by its element id, and the tree text indents
    /// each level.
    /// </summary>
    public class InstallationTreeTests
    {
        [Fact]
        public void CircuitBelowASubPanelIsFoundAndTheTreeIsIndentedPerLevel()
        {
            var document = new Document();
            Autodesk.Revit.DB.Electrical.ElectricalSystem lighting;
            using (var transaction = new Transaction(document, "installation"))
            {
                transaction.Start();
                var main = PanelHierarchyTests.AddPanel(document, "Main");
                var sub = PanelHierarchyTests.AddPanel(document, "Sub");
                PanelHierarchyTests.Feed(document, main, sub);
                lighting = PanelHierarchyTests.Feed(document, sub, document.Add(new FamilyInstance()));
                transaction.Commit();
            }
            var installation = new CWInstallation(document);

            using (var found = installation.FindCircuit(lighting.Id))
            {
                Assert.Equal(lighting.Id.IntegerValue, found.ElementId);
            }
            Assert.Null(installation.FindCircuit(new ElementId(-5)));

            string[] lines = installation.ToTreeText(0).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(5, lines.Length);
            Assert.StartsWith("   181810Main", lines[1]);
            Assert.StartsWith("            181722" + lighting.CircuitNumber, lines[4]);
        }
    }
}
