using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ClientServices;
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
        internal static FamilySymbol AddFamily(Document document, string name, params string[] parameterNames)
        {
            var family = document.Add(new Family { Name = name });
            var symbol = document.Add(new FamilySymbol { Family = family, Name = "Default" });
            foreach (string parameterName in parameterNames)
            {
                symbol.AddParameter(new ExternalDefinition(parameterName, Guid.NewGuid()), StorageType.String);
            }
            return symbol;
        }

        internal static FunctionGroupProperties Gang(int gangNumber, string coverType, Functions function, string coverGTIN = null)
        {
            var cover = new DTOCover { Id = gangNumber, ArticleNumber = "CV-" + (coverGTIN ?? gangNumber.ToString()), GTIN = coverGTIN ?? "41" + gangNumber, Series = "Aurora", ManufacturerName = "M", ElementSize = 1, CoverClass = new DTOCoverClass { EMCSCategory = coverType } };
            var dtoFunction = new DTOFunction { Function = function, Category = new DTOCategory { FunctionCategory = FunctionCategory.Switch } };
            var insert = new DTOInsert { ArticleNumber = "IN-" + gangNumber, GTIN = "43" + gangNumber, ManufacturerName = "M", FamilyName = "Insert" };
            return new FunctionGroupProperties(new CoverProperties(cover, coverType, "Glass", false, 10, dtoFunction), new InsertProperties(insert), null, null, null) { GangNumber = gangNumber };
        }

        internal static Document NewDocument()
        {
            var document = new Document();
            document.Add(new Level { Name = "Level 0", Elevation = 0 });
            AddFamily(document, "F_Frame_Aurora_M", "GTINParameterName");
            AddFamily(document, "Switch - M", "GTINParameterName", "ElementNumberParameterName");
            AddFamily(document, "Insert - M", "GTINParameterName");
            return document;
        }

        internal static SwitchRangeGroupProperties Range(params FunctionGroupProperties[] gangs)
        {
            var frame = new DTOFrame { ArticleNumber = "FR-2", GTIN = "4200000000002", FamilyName = "Frame_Aurora", Manufacturer = new DTOManufacturer { Name = "M" }, ElementNumber = 2, Orientation = ElementOrientations.Horizontal, GangWidth = 71, Thickness = 10 };
            return new SwitchRangeGroupProperties(new FrameProperties(frame, "Aurora", "Classic", "White", false), gangs.ToList(), 1050, false);
        }

        internal static void Place(Document document, SwitchRangeGroupProperties properties)
        {
            var sharedParameters = new SharedParameterService();
            new SwitchRangePlacer(new FamilyService(), document, new SwitchRangeConfiguratorFeedback(), null, new ProjectSettingsManager(document), new SymbolService(), new LayerService(), new ElectroService(sharedParameters), "DE", sharedParameters).Place(properties);
        }

        [Fact]
        public void PlacesFrameAndEachGangsPartsAtTheMountingHeight()
        {
            Document document = NewDocument();
            SwitchRangeGroupProperties properties = Range(Gang(0, "Switch", Functions.Push), Gang(1, "Switch", Functions.Power));

            Place(document, properties);

            var instances = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToList();
            Assert.Equal(5, instances.Count);
            FamilyInstance placedFrame = instances.Single(i => i.Symbol.FamilyName == "F_Frame_Aurora_M");
            Assert.Equal(properties.FrameProperties.FamilySymbolName, placedFrame.Symbol.Name);
            Assert.Equal("4200000000002", placedFrame.Symbol.LookupParameter("GTINParameterName").AsString());
            var covers = instances.Where(i => i.Symbol.FamilyName == "Switch - M").Select(i => ((LocationPoint)i.Location).Point).OrderBy(p => p.X).ToList();
            Assert.Equal(2, covers.Count);
            Assert.Equal(81 / 304.8, covers[1].X - covers[0].X, 6);
            Assert.All(instances, i => Assert.Equal(1050 / 304.8, ((LocationPoint)i.Location).Point.Z, 6));
        }
    }
}
