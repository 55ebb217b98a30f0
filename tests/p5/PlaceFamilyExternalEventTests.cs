using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DorriZo;
using Melvemex.MiriNor.EL.Revit.UL.General;
using Xunit;

namespace Tests.P5
{
    public class PlaceFamilyExternalEventTests
    {
        [Fact]
        public void PlacementIsRequestedAndReportedToTheCaller()
        {
            var document = new Document(new Application());
            var uiDocument = new UIDocument(document);
            var symbol = document.Add(new FamilySymbol());
            var caller = new object();
            cwr_PlaceFamilyExternalEventArgs reported = null;
            var placement = new cwr_PlaceFamilyExternalEvent(uiDocument.Application, symbol, null, caller);
            placement.EventCompleted += (sender, e) => reported = e;

            placement.FindPlaceElement();

            // The stand-in runs a raised external event at once, so placement ends as the user's.
            Assert.Same(symbol, uiDocument.PlacementRequest);
            Assert.Same(caller, reported.Data);
            Assert.Equal(CanceledBy.User, reported.CanceledBy);
        }

        [Fact]
        public void GroupTypeNeedsToKnowWhetherTheGroupIsPlaced()
        {
            var document = new Document(new Application());
            var uiDocument = new UIDocument(document);
            var groupType = document.Add(new GroupType());

            Assert.ThrowsAny<System.Exception>(() => new cwr_PlaceFamilyExternalEvent(uiDocument.Application, groupType, null, null));
        }
    }
}
