using System;
using Autodesk.Revit.DB;
using CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ;
using KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Xunit;

namespace Tests.Place
{
    public class PartLoaderTests
    {
        /// <summary>Downloads name a family file after the part; the steps run as they come.</summary>
        internal class Downloads : FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads, IPartLoaderFeedback, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter
        {
            public string Asked;
            public string Step;
            public string GetJunctionBoxFamilyPath(int id, bool hosted, string familyName) { Asked = $"{id} {hosted}"; return familyName + ".rfa"; }
            public string GetCoverFamilyPath(int coverClass, string familyName) => throw new NotSupportedException();
            public string GetInsertFamilyPath(bool hosted, string familyName) => throw new NotSupportedException();
            public string GetFloorProbeFamilyPath(string familyName) => familyName + ".rfa";
            public string GetSpoutFamilyPath(int spoutId, string familyName) => throw new NotSupportedException();
            public string GetMountingPlateFamilyPath(int mountingPlateId, string familyName) => familyName + ".rfa";
            public string GetConnectionFilePathInExportDirectory(int id, bool hosted, string familyName) => throw new NotSupportedException();
            public T Execute<T>(string text, Func<T> action) { Step = text; return action(); }
            public bool NeedStabiCADConversion => false;
            public void ConvertToScadEL(ref FamilySymbol familySymbol) { }
        }

        [Fact]
        public void JunctionBoxLoaderLoadsItsDownloadedFamilyOnce()
        {
            var document = new Document(new Autodesk.Revit.ApplicationServices.Application());
            var downloads = new Downloads();
            var box = new JunctionBoxProperties(new DTOJunctionBox { Id = 7, ArticleNumber = "JB" }, "Box", true);
            var loader = new JunctionBoxFamilyLoader(document, box, downloads, downloads, true, downloads);

            Family family = loader.LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(2, 5);

            Assert.Equal("Box", family.Name);
            Assert.Equal("7 True", downloads.Asked);
            Assert.EndsWith(" (2.5)", downloads.Step);
            Assert.False(new JunctionBoxFamilyLoader(document, box, downloads, downloads, true, downloads).ShouldLoadFamily);
        }

        [Fact]
        public void MountingPlateLoaderDoesNotTakeTheFloorProbeFamilyOfTheSameCatalogueName()
        {
            var document = new Document(new Autodesk.Revit.ApplicationServices.Application());
            var downloads = new Downloads();
            Family probe = new FloorProbeFamilyLoader(document, new FloorProbeProperties(new DTOFloorProbe { FamilyName = "Standard", ManufacturerName = "M" }), downloads, downloads, false, downloads).GetOrLoadFamily();

            Family plate = new MountingPlateFamilyLoader(document, new MountingPlateProperties(new DTOMountingPlate { FamilyName = "Standard", Manufacturer = new DTOManufacturer { Name = "M" } }), downloads, downloads, false, downloads).GetOrLoadFamily();

            Assert.NotSame(probe, plate);
        }
    }
}
