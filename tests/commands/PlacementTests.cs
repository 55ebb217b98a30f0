using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ClientServices;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using PlacementServices;
using SettingsServices;
using Xunit;

namespace Tests.Commands
{
    public class PlacementTests
    {
        internal static FamilySymbol AddFamily(Document document, string name)
        {
            var family = document.Add(new Family { Name = name });
            return document.Add(new FamilySymbol { Family = family, Name = name });
        }

        internal static FunctionGroupProperties Gang(int gangNumber, string coverType, Functions function, string coverGTIN = null)
        {
            var cover = new DTOCover { Id = gangNumber, ArticleNumber = "CV-" + (coverGTIN ?? gangNumber.ToString()), GTIN = coverGTIN ?? "41" + gangNumber, Series = "Aurora", ManufacturerName = "M", ElementSize = 1, CoverClass = new DTOCoverClass { EMCSCategory = coverType } };
            var dtoFunction = new DTOFunction { Function = function, Category = new DTOCategory { FunctionCategory = FunctionCategory.Switch } };
            var insert = new DTOInsert { ArticleNumber = "IN-" + gangNumber, GTIN = "43" + gangNumber, ManufacturerName = "M", FamilyName = "Insert" };
            return new FunctionGroupProperties(new CoverProperties(cover, coverType, "Glass", false, 10, dtoFunction), new InsertProperties(insert), null, null, null) { GangNumber = gangNumber };
        }

        /// <summary>
        /// The frame's family with the types of the two-gang frames "2" and "3", and the junction
        /// box's family, its type in use, are in the project already.
        /// </summary>
        internal static Document NewDocument()
        {
            var document = new Document(new Autodesk.Revit.ApplicationServices.Application());
            document.Add(new Level { Name = "Level 0", Elevation = 0 });
            Family frames = AddFamily(document, "F_Frame_Aurora_M").Family;
            foreach (string article in new[] { "2", "3" })
            {
                var frame = document.Add(new FamilySymbol { Family = frames, Name = Range(article).FrameProperties.FamilySymbolName });
                frame.AddParameter(new ExternalDefinition("GTINParameterName", Guid.NewGuid()), StorageType.String, "420000000000" + article);
                frame.AddParameter(new ExternalDefinition(SwitchRangeSharedParameters.BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH.Name, SwitchRangeSharedParameters.BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH.Guid), StorageType.Integer, 2);
            }
            FamilySymbol box = AddFamily(document, "Box");
            box.AddParameter(new ExternalDefinition(SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Name, SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Guid), StorageType.Double, 0.2);
            using (var transaction = new Transaction(document, "activate"))
            {
                transaction.Start();
                box.Activate();
                transaction.Commit();
            }
            return document;
        }

        /// <summary>
        /// A frame of the given article with a junction box in each gang (under Mono the covers',
        /// inserts', plates' and probes' wrappers don't load: they name WPF colours).
        /// </summary>
        internal static SwitchRangeGroupProperties Range(string article = "2", int gangs = 2)
        {
            var frame = new DTOFrame { ArticleNumber = "FR-" + article, GTIN = "420000000000" + article, FamilyName = "Frame_Aurora", Manufacturer = new DTOManufacturer { Name = "M" }, ElementNumber = gangs, Orientation = ElementOrientations.Horizontal, GangWidth = 71, Thickness = 10 };
            var boxes = Enumerable.Range(0, gangs).Select(gang => new FunctionGroupProperties(null, null, new JunctionBoxProperties(new DTOJunctionBox { ArticleNumber = "JB", ElementNumber = 1 }, "Box", false), null, null) { GangNumber = gang });
            return new SwitchRangeGroupProperties(new FrameProperties(frame, "Aurora", "Classic", "White", false), boxes.ToList(), 1050, false);
        }

        /// <summary>What the create and edit contexts register for the placement's mapper.</summary>
        internal static void RegisterMapperServices(Document document)
        {
            string key = StringTable.Get(2206);
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(ISwitchRangeTrajectoryMapper), new FamilyFileDownloads());
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(IGapManager), new HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ScadFamilyConverter(new UIDocument(document).Application));
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(IRevitSwitchRangeHelper), new FloorThicknessHelper());
        }

        internal static void Place(Document document, SwitchRangeGroupProperties properties)
        {
            RegisterMapperServices(document);
            var sharedParameters = new SharedParameterService();
            new SwitchRangePlacer(new FamilyService(), document, new SwitchRangeConfiguratorFeedback(), null, new ProjectSettingsManager(document), new SymbolService(), new LayerService(), new ElectroService(sharedParameters), "DE", sharedParameters).Place(properties);
        }

        [Fact]
        public void PlacesTheFrameAndItsGangsPartsAtTheMountingHeightAsOneGroup()
        {
            Document document = NewDocument();
            SwitchRangeGroupProperties properties = Range();

            Place(document, properties);

            var instances = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToList();
            FamilyInstance placedFrame = instances.Single(i => i.Symbol.FamilyName == "F_Frame_Aurora_M");
            Assert.Equal(properties.FrameProperties.FamilySymbolName, placedFrame.Symbol.Name);
            Assert.Equal(2, instances.Count(i => i.Symbol.FamilyName == "Box"));
            Assert.All(instances, i => Assert.Equal(1050 / 304.8, ((LocationPoint)i.Location).Point.Z, 6));
            Assert.Equal(instances.Select(i => i.Id).OrderBy(id => id.IntegerValue), ((Group)document.GetElement(placedFrame.GroupId)).GetMemberIds().OrderBy(id => id.IntegerValue));
        }
    }
}
