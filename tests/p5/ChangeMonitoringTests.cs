using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using DorriZo.DatabaseObjects.ChangeMonitoring;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.P5
{
    public class ChangeMonitoringTests
    {
        [Fact]
        public void ChangesInsideTheWrapperAreRecordedAndReported()
        {
            var document = new Document(new Application());
            var wall = document.Add(new FamilyInstance { Name = "Lamp" });
            var handler = new AEChangeMonitoringHandler(document);

            handler.ChangeMonitoringWrapper(() => TransactionHelper.Do(document, NewTransaction.Required, () => document.Delete(wall.Id)));
            TransactionHelper.Do(document, NewTransaction.Required, () => document.Add(new FamilyInstance()));

            Assert.Single(handler.LstDocumentChanges);
            Assert.Equal(new[] { wall.Id }, handler.LstDocumentChanges[0].DeletedElementIds);
            Assert.Contains("// Deleted elements " + System.Environment.NewLine + "   " + wall.Id.IntegerValue, handler.GetLongStringFromDocumentChanges());
        }
    }
}
