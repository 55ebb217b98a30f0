using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Melvemex.Revit.Worksharing;
using Xunit;
using Math = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math;

namespace Tests.P2
{
    public class WorksharingAndMathTests
    {
        [Fact]
        public void CheckoutStopsOnElementsOwnedByOthersAndChecksOutTheRest()
        {
            var doc = new Document(new Application()) { IsWorkshared = true };
            var free = new ElementId(10);
            var taken = new ElementId(11);
            doc.ElementOwners[taken] = "colleague";
            var messages = new CheckoutMessages { OwnedByOtherUserMessage = "owned", OutOfSyncMessage = "sync" };
            var model = new CentralModel();
            var shown = new List<string>();
            model.MessageRequested += (s, e) => shown.Add(e.Message);

            Assert.False(model.Checkout(doc, new List<ElementId> { free, taken }, messages));
            Assert.Equal(new[] { "owned" }, shown);
            Assert.True(model.Checkout(doc, new List<ElementId> { free }, messages));
            Assert.Equal(doc.Application.Username, doc.ElementOwners[free]);

            doc.CentralUpdates[free] = ModelUpdatesStatus.UpdatedInCentral;
            Assert.False(model.Checkout(doc, new List<ElementId> { free }, messages));
            Assert.Equal("sync", shown[1]);
            Assert.True(model.Checkout(new Document(new Application()), new List<ElementId> { taken }, messages));
        }

        [Fact]
        public void DisplayUnitConversionsRoundTrip()
        {
            Assert.Equal(304.8, Math.ConvertRevitIternalUnitToDisplayedUnitRevit(DisplayUnitType.DUT_MILLIMETERS, 1.0), 6);
            Assert.Equal(1.0, Math.ConvertDisplayedUnitRevitToInternalUnit(DisplayUnitType.DUT_METERS, 0.3048), 6);
            Assert.Equal(180.0, Math.ConvertRevitIternalUnitToDisplayedUnitRevit(DisplayUnitType.DUT_DECIMAL_DEGREES, System.Math.PI), 6);
            Assert.Equal(0.0, Math.ConvertRevitIternalUnitToDisplayedUnitRevit(DisplayUnitType.DUT_CELSIUS, 273.15), 6);
        }
    }
}
