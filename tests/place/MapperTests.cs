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
        /// <summary>The document's families by name, for the mapper's parts.</summary>
        private class Components : IRevitComponentManager, ISwitchRangeTrajectoryMapper, IGapManager, IRevitSwitchRangeHelper
        {
            private readonly Document document;
            public Components(Document document) { this.document = document; }
            public FamilySymbol GetFamilySymbol(string familyName, string familySymbolName) => new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().First(s => s.Family.Name == familyName);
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

        /// <summary>A frame of two gangs side by side, each gang's solid with one face of its own material.</summary>
        private static FamilyInstance AddFrame(Document document, XYZ origin)
        {
            var symbol = AddSymbol(document, "Frame");
            symbol.AddParameter(new ExternalDefinition(PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH.Name, PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH.Guid), StorageType.Integer, 2);
            symbol.AddParameter(new ExternalDefinition(PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB.Name, PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB.Guid), StorageType.String, "F2");
            var solids = new List<GeometryObject>();
            for (int gang = 0; gang < 2; gang++)
            {
                var style = document.Add(new GraphicsStyle { Name = gang + RangeBoxGeometry.GetOrientationSuffix(ElementOrientations.Horizontal) });
                var material = document.Add(new Material { Color = new Color(79, 79, 79) });
                var face = new PlanarFace { MaterialElementId = material.Id };
                foreach (var corner in new[] { new XYZ(0, 0, 0), new XYZ(0.2, 0, 0), new XYZ(0.2, 0.2, 0), new XYZ(0, 0.2, 0) })
                {
                    face.Mesh.Vertices.Add(corner + new XYZ(gang * 0.25, 0, 0));
                }
                var solid = new Solid { GraphicsStyleId = style.Id };
                solid.Faces.Append(face);
                solids.Add(solid);
            }
            var transform = Transform.Identity;
            transform.Origin = origin;
            return document.Add(new FamilyInstance { Symbol = symbol, Location = new LocationPoint(origin), Geometry = new GeometryElement(new[] { new GeometryInstance(new GeometryElement(solids), transform) }) });
        }

        [Fact]
        public void MapperPlacesEachGangsJunctionBoxOnItsFaceAndLinksThemToTheFrame()
        {
            var document = new Document(new Autodesk.Revit.ApplicationServices.Application());
            var frame = AddFrame(document, new XYZ(10, 0, 0));
            AddSymbol(document, "Box").AddParameter(new ExternalDefinition(PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Name, PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Guid), StorageType.Double, 0.2);
            var dtoFrame = new DTOFrame { ArticleNumber = "FR-2", FamilyName = "Frame", Manufacturer = new DTOManufacturer { Name = "M" }, ElementNumber = 2, Orientation = ElementOrientations.Horizontal, GangWidth = 71 };
            var gangs = Enumerable.Range(0, 2).Select(gang => new FunctionGroupProperties(null, null, new JunctionBoxProperties(new DTOJunctionBox { ArticleNumber = "JB", ElementNumber = 1 }, "Box", false), null, null) { GangNumber = gang }).ToList();
            var properties = new SwitchRangeGroupProperties(new FrameProperties(dtoFrame, "Aurora", "Classic", "White", false), gangs, 1050, false) { MountingHeight = null };
            var links = new MGICCAMAACJGCAIEKAMFAOOLPBGCAOGLDMHN(new ExtendedDataStorage());
            var components = new Components(document);

            var result = new SwitchRangeToRevitModelMapper(document, frame, properties, components, links, components, components, new RangeBoxGeometry(), "place", components).MapSwitchRangeElement(true);

            var boxes = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(i => i.Symbol.Family.Name == "Box").ToList();
            Assert.Equal(FinalizerResult.Succeeded, result);
            Assert.Equal(new[] { 10.1, 10.35 }, boxes.Select(b => System.Math.Round(((LocationPoint)b.Location).Point.X, 6)));
            Assert.Equal(boxes.Select(b => b.UniqueId), links.ANKJBIFAGAHECOJIBOLGCMLPPOALPKIGKLGD(frame));
        }
    }
}
