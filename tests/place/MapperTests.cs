using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
using Melvemex.Revit.ExtendedData;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Xunit;

namespace Tests.Place
{
    public class MapperTests
    {
        /// <summary>The parts' families are in the project already; nothing is downloaded or converted.</summary>
        private class Components : PartLoaderTests.Downloads, IRevitComponentManager, ISwitchRangeTrajectoryMapper, IGapManager, IRevitSwitchRangeHelper
        {
            public double? GetFloorThickness(FamilyInstance familyInstance) => null;
        }

        private static FamilySymbol AddSymbol(Document document, string name)
        {
            var family = document.Add(new Family { Name = name });
            var symbol = document.Add(new FamilySymbol { Family = family, Name = name });
            using (var transaction = new Transaction(document, "activate"))
            {
                transaction.Start();
                symbol.Activate();
                transaction.Commit();
            }
            return symbol;
        }

        [Fact]
        public void MapperPlacesEachGangsJunctionBoxAlongTheFrameAtTheMountingHeightAndLinksThemToIt()
        {
            var document = new Document(new Autodesk.Revit.ApplicationServices.Application());
            var level = document.Add(new Level { Name = "Level 0", Elevation = 0 });
            var frame = document.Add(new FamilyInstance { Symbol = AddSymbol(document, "Frame"), Location = new LocationPoint(new XYZ(10, 0, 0)), LevelId = level.Id });
            AddSymbol(document, "Box").AddParameter(new ExternalDefinition(SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Name, SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Guid), StorageType.Double, 0.2);
            var dtoFrame = new DTOFrame { ArticleNumber = "FR-2", FamilyName = "Frame", Manufacturer = new DTOManufacturer { Name = "M" }, ElementNumber = 2, Orientation = ElementOrientations.Horizontal, GangWidth = 71 };
            var gangs = Enumerable.Range(0, 2).Select(gang => new FunctionGroupProperties(null, null, new JunctionBoxProperties(new DTOJunctionBox { ArticleNumber = "JB", ElementNumber = 1 }, "Box", false), null, null) { GangNumber = gang }).ToList();
            var properties = new SwitchRangeGroupProperties(new FrameProperties(dtoFrame, "Aurora", "Classic", "White", false), gangs, 1050, false);
            var links = new SwitchRangeLinkRecords(new ExtendedDataStorage());
            var components = new Components();

            var result = new SwitchRangeToRevitModelMapper(document, frame, properties, components, links, components, components, new RangeBoxGeometry(), "place", components).MapSwitchRangeElement(true);

            var boxes = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(i => i.Symbol.Family.Name == "Box").ToList();
            Assert.Equal(FinalizerResult.Succeeded, result);
            Assert.Equal(new[] { 10.0, System.Math.Round(10 + 71 / 304.8, 6) }, boxes.Select(b => System.Math.Round(((LocationPoint)b.Location).Point.X, 6)));
            Assert.All(boxes.Append(frame), i => Assert.Equal(1050 / 304.8, ((LocationPoint)i.Location).Point.Z, 6));
            Assert.Equal(boxes.Select(b => b.UniqueId), links.ReadJunctionBoxIds(frame));

            // The placed range reads back as a configuration with a junction box in each gang.
            frame.Symbol.AddParameter(new ExternalDefinition(SwitchRangeSharedParameters.BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH.Name, SwitchRangeSharedParameters.BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH.Guid), StorageType.Integer, 2);
            frame.AddParameter(new InternalDefinition("Elevation from Level", (BuiltInParameter)(-1001364)), StorageType.Double, 0.0);
            var converter = new SwitchRangeModelReader(links, new RangeBoxElementCollector(), new RangeBoxGeometry());
            SwitchRangeGroupProperties readBack = converter.ToGroupProperties(converter.LoadSubComponents(frame));
            Assert.Equal(new[] { 0, 1 }, readBack.FunctionGroupProperties.Where(gang => gang.JunctionBoxProperties?.FamilyName == "Box").Select(gang => gang.GangNumber).Distinct());
        }
    }
}
