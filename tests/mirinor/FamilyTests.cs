using System;
using System.IO;
using System.Linq;
using ContentManagement;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver;
using Melvemex.MiriNor.EL.Revit.BL.Bureau;
using Melvemex.MiriNor.EL.Revit.BL.RFAAssemble;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Melvemex.Revit.Utilities.Cache;
using Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Xunit;

namespace Tests.Mirinor
{
    public class FamilyTests
    {
        [Fact]
        public void SymbolRfaListTakesTheDefinedFamilyWithItsGroundThenTheViewSymbols()
        {
            new BLELSymbolManager().UpdateOrInsert(new DTOELSymbol { Name = "SYM-Rfa", FaceBasedFamily = @"Electrical\SYM-Rfa_plan.rfa" });
            SessionCache.Instance.SymbolDefinitionCache.Reset();

            var names = new RFASimpleSymbol("SYM-Rfa", HostingTypes.FaceBased).LstFamilyNames;

            Assert.Equal(new[] { @"Electrical\SYM-Rfa_Ground.rfa", @"AnnotationSymbol\SYM-Rfa_Front.rfa", @"AnnotationSymbol\SYM-Rfa_Section.rfa", @"AnnotationSymbol\SYM-Rfa_DetailMask.rfa" }, names);
            Assert.Equal(@"AnnotationSymbol\SYM-Unknown_Plan_Ground.rfa", new RFASimpleSymbol("SYM-Unknown", HostingTypes.FaceBased).LstFamilyNames[0]);
        }

        [Fact]
        public void EditedFamilyIsLoadedBackOnlyWhenTheGeneratorChangedIt()
        {
            var document = new Document(new Application());
            var family = document.Add(new Family { Name = "Tag-Edit" });
            document.Add(new FamilySymbol { Family = family, Name = "2.5" });

            var unchanged = family.EditFamily(FamilyLoadOptions.CreateAlwaysOverwrite(), 0, 0, 0, (familyDocument, a, b, c) => familyDocument.FamilyManager.Types.Size);
            var changed = family.EditFamily(FamilyLoadOptions.CreateAlwaysOverwrite(), 0, 0, 0, (familyDocument, a, b, c) => familyDocument.Do(NewTransaction.Yes, () => familyDocument.FamilyManager.NewType("3.5").Name));

            Assert.Null(unchanged.Family);
            Assert.Equal(1, unchanged.Result);
            Assert.Same(family, changed.Family);
            Assert.NotNull(family.GetFamilySymbolByName("3.5"));
        }

        [Fact]
        public void TagFamilyGetsATypeForEachTextHeightItHasAVisibilitySwitchFor()
        {
            var document = new Document(new Application());
            var family = document.Add(new Family { Name = "Tag-Heights", FamilyCategory = new Category(BuiltInCategory.OST_LightingFixtureTags) });
            var symbol = document.Add(new FamilySymbol { Family = family, Name = "Standard" });
            foreach (var height in new[] { 1.2, 2.5 })
            {
                symbol.AddParameter(new ExternalDefinition(new TagFamilyTypeNameBuilder(height).VisibilityParameterName, Guid.NewGuid(), ParameterType.YesNo), StorageType.Integer, 0);
            }

            Assert.True(new TagTextHeightTypesConversion(family).Convert());

            var typeNames = FamilyExtensions.GetFamilySymbols(family).Select(item => item.Name).ToList();
            Assert.Contains(new TagFamilyTypeNameBuilder(1.2).TagFamilyTypeName, typeNames);
            Assert.Contains(new TagFamilyTypeNameBuilder(2.5).TagFamilyTypeName, typeNames);
            Assert.DoesNotContain(new TagFamilyTypeNameBuilder(3.5).TagFamilyTypeName, typeNames);
        }

        [Fact]
        public void DeviceSymbolLoadsTheFamilyFileItsDefinitionNames()
        {
            new BLELSymbolManager().UpdateOrInsert(new DTOELSymbol { Name = "SYM-File", FaceBasedFamily = "SYM-File-FB" });
            SessionCache.Instance.SymbolDefinitionCache.Reset();
            string folder = FamilyPathManager.Instance.DirectoryInfoCustomFamilies.FullName;
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "SYM-File-FB.rfa");
            File.WriteAllText(path, "");

            var familyFile = FamilyNameSolverFactory.Instance.Create(FamilyNameSolverFactory.FamilyFolder.Normal, new DevicesSingleFamilyNameSolver("SYM-File", HostingTypes.FaceBased), RefreshFileCache.Yes);

            Assert.Equal(path, familyFile.FileInfo.FullName);
        }

        [Fact]
        public void OnlyLightFixturesHaveTheirOwnRepresentationParameter()
        {
            Assert.Same(SharedParameterList._3DRepresentationLightingFixtures, RepresentationParameterHelper.Instance.GetRepresentationParameter(new Category(BuiltInCategory.OST_LightingFixtures)));
            Assert.Same(SharedParameterList._3DRepresentationGenericModel, RepresentationParameterHelper.Instance.GetRepresentationParameter(new Category(BuiltInCategory.OST_ElectricalFixtures)));
        }

        [Fact]
        public void FamilyMountingCombinesTheMountingsItsTypesAreNamedAfter()
        {
            var document = new Document(new Application());
            var family = document.Add(new Family { Name = "Light-Mountings" });
            foreach (var name in new[] { "suspension", "Free", "Standard" })
            {
                document.Add(new FamilySymbol { Family = family, Name = name });
            }

            Assert.Equal(EMountingType.Suspension | EMountingType.Free, family.GetMountingType());
        }

        [Fact]
        public void AddonReadsTheSymbolIdAndThePlaceholderIdIsNotValid()
        {
            var document = new Document(new Application());
            var family = document.Add(new Family { Name = "Addon" });
            var addon = document.Add(new FamilySymbol { Family = family, Name = "A" });
            var placeholder = document.Add(new FamilySymbol { Family = family, Name = "B" });
            addon.AddParameter(new ExternalDefinition("SYMBOLID", SharedParameterList.SYMBOLID.Guid), StorageType.String, "S-Addon");
            placeholder.AddParameter(new ExternalDefinition("SYMBOLID", SharedParameterList.SYMBOLID.Guid), StorageType.String, "InvalidSymbolIdEntry");

            Assert.Equal("S-Addon", new AddonFamilySymbol(addon).SymbolID);
            Assert.True(addon.HasValidSymbolId());
            Assert.False(placeholder.HasValidSymbolId());
        }
    }
}
