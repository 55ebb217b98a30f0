using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using ContentManagement;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver;
using Melvemex.MiriNor.EL.Interfaces;
using Melvemex.MiriNor.EL.Revit.BL.RFAAssemble;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Revit.Utilities.Cache;
using Melvemex.SCBasic.EIUILayer.SymbolTagSystem;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem;
using Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SettingSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Xunit;

namespace Tests.Fppalm3
{
    public class FamilyLoadingTests
    {
        [Fact]
        public void LightFixtureFamilyInTheModelGivesTheTypeItsProductCodeNames()
        {
            var document = new Document(new Application());
            var family = document.Add(new Family { Name = "LF_A", FamilyCategory = new Category(BuiltInCategory.OST_LightingFixtures) });
            document.Add(new FamilySymbol { Family = family, Name = "Other" });
            var wanted = document.Add(new FamilySymbol { Family = family, Name = "lf_a_t" });
            var code = new DtoProductLightFixtureCode("P-1", new DTOProductCode { Code = "P-1", FamilyRepresentation3d = @"Lights\LF_A.rfa", FamilyType3d = "LF_A_T" }, null);

            var access = new FamilySymbolLoader(document, new RFALightFixtureSplittedByBulb(document, code), FamilyNameSolverFactory.FamilyFolder.ThreeDimensional, RefreshFileCache.No);

            Assert.True(access.IsFamilyLoaded);
            Assert.Same(wanted, access.FamilySymbol);
            Assert.True(wanted.IsActive);
            Assert.Empty(document.GetElements<FamilyInstance>());
        }

        [Fact]
        public void FamilyNotInTheModelIsLoadedFromTheFamilyFolder()
        {
            new BLELSymbolManager().UpdateOrInsert(new DTOELSymbol { Name = "SYM-Load", FaceBasedFamily = "SYM-Load-FB" });
            SessionCache.Instance.SymbolDefinitionCache.Reset();
            string folder = FamilyPathManager.Instance.DirectoryInfoCustomFamilies.FullName;
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "SYM-Load-FB.rfa"), "");
            var document = new Document(new Application());

            var access = new FamilySymbolLoader(document, new DevicesSingleFamilyNameSolver("SYM-Load", HostingTypes.FaceBased), FamilyNameSolverFactory.FamilyFolder.Normal, RefreshFileCache.Yes);

            Assert.False(access.IsFamilyLoaded);
            Assert.Equal("SYM-Load-FB", access.Family.Name);
            Assert.Contains(access.Family, document.GetElements<Family>());
        }

        [Fact]
        public void DeviceFamilyNeedsMountingTypesUntilItHasTheCornerOrBothPointTypes()
        {
            var document = new Document(new Application());
            var family = document.Add(new Family { Name = "Socket", FamilyCategory = new Category(BuiltInCategory.OST_ElectricalFixtures) });
            var symbol = document.Add(new FamilySymbol { Family = family, Name = "ePoint4" });
            symbol.AddParameter(new ExternalDefinition("SYMBOLID", SharedParameterList.SYMBOLID.Guid), StorageType.String, "S-Socket");

            Assert.True(new MountingTypesConversion(family).IsConversionNeeded());

            document.Add(new FamilySymbol { Family = family, Name = "EPOINT6" });
            Assert.False(new MountingTypesConversion(family).IsConversionNeeded());
        }

        [Fact]
        public void TagTakesItsOwnSettingsAndFallsBackToTheProjectDefaults()
        {
            var document = new Document(new Application());
            var projectId = new ScElDocumentContext(document).FolderSystemDataByRevitDocument.ProjectId;
            var manager = new BLFileSettingManager();
            DTOSetting Setting(EModuleCategoryPath path, string name, EDataType type, bool visible, double height) =>
                manager.UpdateOrInsert(new DTOSetting { OwnerId = projectId, ModuleCategoryPath = path.ToEnumeratedByte(), SettingDefinition = new DTOSettingDefinition { Name = name, DataTypeEnum = type }, BooleanValue = visible, DoubleValue = height });
            Setting(EModuleCategoryPath.YY_Üst_Kategori_1_Yedek_1, "BDNGNMLJIBFMMPABGDLGGOFAGKLMPHCEFEKN", EDataType.Boolean, true, 0);
            Setting(EModuleCategoryPath.XX_Üst_Kategori_1_Yedek_2, "LOOJKNDFKLIPGBMGHBCOGKGNFGFCDBLAFGBC", EDataType.Double, false, 2.5);
            Setting(EModuleCategoryPath.YY_Üst_Kategori_1_Yedek_1, "VIS-Power", EDataType.Boolean, false, 0);

            var provider = new TagSettingProvider(new ScElDocumentContext(document));
            var power = provider.Get(new SymbolTagSettingNames("Power", "VIS-Power", "H-Power"));
            var mark = provider.Get(new SymbolTagSettingNames("Mark", "VIS-Mark", "H-Mark"));

            Assert.False(power.Visible);
            Assert.Equal(2.5, power.Height);
            Assert.True(mark.Visible);
        }

        [Fact]
        public void LightFixtureTypeWithoutMountingIsTheCodeWithItsInvalidCharactersReplaced()
        {
            var document = new Document(new Application());

            Assert.Equal("A_B_1_", new LightFixtureType(new ScElDocumentContext(document), "A:B[1]").FamilyTypeName);
        }
    }
}
