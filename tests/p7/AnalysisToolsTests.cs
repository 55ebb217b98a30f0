using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using CALVARA.Application_CP__Analysis_Tools.BL.Analysis;
using CALVARA.Application_CP__Analysis_Tools.BL.Worksharing;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// The analysis tools pick only spaces and open a local copy of a central model.
    /// </summary>
    public class AnalysisToolsTests
    {
        [Fact]
        public void OnlyWholeSpacesCanBePicked()
        {
            var filter = new SpaceSelectionFilter();
            Assert.True(filter.AllowElement(new Space()));
            Assert.False(filter.AllowElement(new Element()));
            Assert.False(filter.AllowReference(null, XYZ.Zero));
        }

        [Fact]
        public void LocalModelIsACopyOfTheCentralOpened()
        {
            string central = Path.GetTempFileName();
            string local = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rvt");
            File.WriteAllText(central, "central");

            Document document = LocalModelHelper.CreateAndOpenLocalModel(new Application(), central, local);

            Assert.Equal("central", File.ReadAllText(local));
            Assert.Equal(local, document.PathName);
        }
    }
}
