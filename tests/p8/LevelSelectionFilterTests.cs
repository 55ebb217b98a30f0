using Autodesk.Revit.DB;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using Xunit;

namespace Tests.P8
{
    public class LevelSelectionFilterTests
    {
        [Fact]
        public void ElementsOnTheLevelAndCurvesReferencingItPass()
        {
            var document = new Document();
            var level = document.Add(new Level());
            var other = document.Add(new Level());
            var filter = new LevelSelectionFilter(level, document);

            Assert.True(filter.AllowElement(document.Add(new Element { LevelId = level.Id })));
            Assert.False(filter.AllowElement(document.Add(new Element { LevelId = other.Id })));
            Assert.True(filter.AllowElement(document.Add(new MEPCurve { ReferenceLevel = level })));
        }
    }
}
