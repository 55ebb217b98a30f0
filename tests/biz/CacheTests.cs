using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Revit.Utilities.Cache;
using Melvemex.Shared.MiriNor.BusinessLayer.SymbolSystem;
using Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Xunit;

namespace Tests.Biz
{
    public class CacheTests
    {
        [Fact]
        public void PowerDefinitionIsFoundByPhaseCountAndCodeOfTheDocumentsProject()
        {
            var folderSystemData = new FolderSystemDataByRevitDocument(new Document(new Application()));
            var manager = new BLPowerDefinitionManager();
            manager.UpdateOrInsert(new DTOPowerDefinition { FileId = folderSystemData.ProjectId, Code = "PD-Cache", NumberOfPhases = 3, Power = 3000 });
            manager.UpdateOrInsert(new DTOPowerDefinition { FileId = folderSystemData.ProjectId + 1, Code = "PD-Other", NumberOfPhases = 3, Power = 100 });

            var cache = SessionCache.Instance.GetDalvadorProjectDependendDatabaseTablesCache(folderSystemData).PowerDefinitionCache;

            Assert.Equal(3000, cache.GetDTOPowerDefinition(3, "pd-cache").Power);
            Assert.Null(cache.GetDTOPowerDefinition(1, "PD-Cache"));
            Assert.Null(cache.GetDTOPowerDefinition(3, "PD-Other"));
        }

        [Fact]
        public void PowerDefinitionCodesThatDifferOnlyInCaseKeepTheFirst()
        {
            var folderSystemData = new FolderSystemDataByRevitDocument(new Document(new Application()));
            var manager = new BLPowerDefinitionManager();
            manager.UpdateOrInsert(new DTOPowerDefinition { FileId = folderSystemData.ProjectId, Code = "PD-Twice", NumberOfPhases = 1, Power = 100 });
            manager.UpdateOrInsert(new DTOPowerDefinition { FileId = folderSystemData.ProjectId, Code = "pd-twice", NumberOfPhases = 1, Power = 200 });

            Assert.Equal(100, new PowerDefinitionCache(folderSystemData).GetDTOPowerDefinition(1, "PD-TWICE").Power);
        }

        [Fact]
        public void ClosestAttributePositionGoesRoundTheFullCircle()
        {
            var manager = new BLELAttributePositionManager();
            manager.UpdateOrInsert(new DTOELAttributePosition { SymbolId = "SYM-Cache", AttributeTag = "TAG", SymbolRotation = 10, Xcoordinate = 1 });
            manager.UpdateOrInsert(new DTOELAttributePosition { SymbolId = "SYM-Cache", AttributeTag = "TAG", SymbolRotation = 90, Xcoordinate = 2 });

            DTOELAttributePosition position = new AttributePositionsCache().GetClosestAttributePosition("sym-cache", "tag", 350);

            Assert.Equal(1, position.Xcoordinate);
        }
    }
}
