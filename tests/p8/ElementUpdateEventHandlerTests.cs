using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using Xunit;

namespace Tests.P8
{
    public class ElementUpdateEventHandlerTests
    {
        [Fact]
        public void SelectionIsPassedToSubscribersThroughTheExternalEvent()
        {
            var document = new Document { Title = "Project" };
            var element = document.Add(new Element());
            var uiDocument = new UIDocument(document);
            var handler = new ElementUpdateEventHandler(new UIControlledApplication(uiDocument.Application));
            List<Element> received = null;
            handler.ElementUpdateHandler += (sender, e) => received = e.LstElements;

            Assert.False(handler.RegisterSelectedElements(uiDocument));
            Assert.Null(received);

            uiDocument.Selection.SetElementIds(new List<ElementId> { element.Id });
            Assert.True(handler.RegisterSelectedElements(uiDocument));
            Assert.Same(element, received.Single());
        }
    }
}
