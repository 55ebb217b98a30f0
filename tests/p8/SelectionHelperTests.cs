using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using Xunit;

namespace Tests.P8
{
    public class SelectionHelperTests
    {
        [Fact]
        public void PickedSpacesAreReturnedWithoutOtherElements()
        {
            var document = new Document();
            var space = document.Add(new Space());
            var wall = document.Add(new Element());
            var uiDocument = new UIDocument(document);
            uiDocument.Selection.Picks.Enqueue(new List<Reference> { new Reference(space), new Reference(wall) });

            IList<Space> picked = new SpacePicker(uiDocument).PickSpaces();
            Assert.Same(space, Assert.Single(picked));
        }

        [Fact]
        public void MarkerMapsItsNumbersToElementsBothWays()
        {
            var document = new Document();
            var element = document.Add(new Element());
            var uiDocument = new UIDocument(document);
            var marker = new ElementMarker(uiDocument);
            marker.SetElementId(1, element.Id.IntegerValue);

            marker.ZoomAndHighlightElements(new[] { 1 }, 1);
            Assert.Equal(element.Id, uiDocument.Selection.GetElementIds().Single());
            Assert.Equal(element.Id, uiDocument.ShownElements.Single());

            marker.GetSelectedElementIds(out int[] ids);
            Assert.Equal(new[] { 1 }, ids);
        }
    }
}
