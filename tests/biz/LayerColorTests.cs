using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.MiriNor.BusinessLayer.LayerSystem;
using Melvemex.Shared.MiriNor.TransferLayer.LayerSystem;
using Xunit;

namespace Tests.Biz
{
    public class LayerColorTests
    {
        [Fact]
        public void ByLayerTakesTheColourOfTheProjectsLayer()
        {
            var document = new Document();
            int projectId = new FolderSystemDataByRevitDocument(document).ProjectId;
            new BLLayerManager().UpdateOrInsert(new DTOLayer { FileId = projectId, Code = "EL-OUTLINE-1", LayerType = (int)ELayerType.DrawFloorPlanSilhoutte, Color = 1 });

            Color color = new LayerColorProvider(document, "EL-OUTLINE", ELayerType.DrawFloorPlanSilhoutte).GetRevitColor(256);

            Assert.Equal((255, 0, 0), (color.Red, color.Green, color.Blue));
        }
    }
}
