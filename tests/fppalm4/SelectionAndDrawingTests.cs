using System.Collections.Generic;
using Autodesk.Revit.DB;
using DorriZo.Handlers;
using FloorPlanOutline;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.EL.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Xunit;

namespace Tests.Fppalm4
{
    /// <summary>
    /// Picking EL components, reading a load per phase, and drawing curves into a view.
    /// </summary>
    public class SelectionAndDrawingTests
    {
        private static FamilyInstance Device(Document document, BuiltInCategory category, string symbolId)
        {
            var symbol = document.Add(new FamilySymbol { Name = "Socket", Family = new Family { Name = "Socket" }, Category = new Category(category) });
            symbol.AddParameter(new ExternalDefinition("SYMBOLID", SharedParameterList.SYMBOLID.Guid), StorageType.String, symbolId);
            return document.Add(new FamilyInstance { Symbol = symbol });
        }

        [Fact]
        public void OnlyElectricalSymbolsCanBePicked()
        {
            var document = new Document();
            var filter = new ELComponentSelectionFilter(IncludeFrameMountingBoxOrBlindPlate.Yes);

            Assert.True(filter.AllowElement(Device(document, BuiltInCategory.OST_ElectricalFixtures, "S-Socket")));
            Assert.False(filter.AllowElement(Device(document, BuiltInCategory.OST_ElectricalFixtures, "")));
            Assert.False(filter.AllowElement(Device(document, BuiltInCategory.OST_GenericModel, "S-Socket")));
        }

        [Fact]
        public void ThePhasesApparentLoadIsReadFromItsOwnParameter()
        {
            var document = new Document();
            var device = document.Add(new FamilyInstance());
            device.AddParameter(new InternalDefinition("Apparent Load Phase A", (BuiltInParameter)(-1140005)), StorageType.Double, 1.0);
            device.AddParameter(new InternalDefinition("Apparent Load Phase B", (BuiltInParameter)(-1140006)), StorageType.Double, 2.0);

            Assert.Equal(2.0, device.GetNetarea(EPhases.L2).AsDouble());
            Assert.Null(device.GetGrossarea(EPhases.L2));
        }

        [Fact]
        public void DetailCurvesTooShortForRevitAreSkippedAndTheOthersColoured()
        {
            var document = new Document();
            var view = document.Add(new View { ViewType = ViewType.DraftingView });
            var red = new Color(255, 0, 0);
            var curves = new List<Curve> { Line.CreateBound(XYZ.Zero, new XYZ(1, 0, 0)), Line.CreateBound(XYZ.Zero, new XYZ(0.001, 0, 0)) };

            List<Element> drawn = new ViewGeometryDrawer(view).DrawDetailCurves(XYZ.Zero, curves, 0.0, red, 1.0);

            var line = Assert.IsAssignableFrom<DetailCurve>(Assert.Single(drawn));
            Assert.Equal(1.0, ((LocationCurve)line.Location).Curve.Length, 6);
            Assert.Equal(255, view.GetElementOverrides(line.Id).ProjectionLineColor.Red);
        }

        [Fact]
        public void AFilledRegionDrawnInItsOwnTransactionTakesItsLineStyle()
        {
            var document = new Document();
            var view = document.Add(new View { ViewType = ViewType.DraftingView });
            var regionType = document.Add(new FilledRegionType());
            var lineStyle = document.Add(new GraphicsStyle());
            var points = new List<XYZ> { XYZ.Zero, new XYZ(1000, 0, 0), new XYZ(1000, 1000, 0) };

            FilledRegion region = new ViewGeometryDrawer(view).DrawFilledRegion(regionType, lineStyle, points, NewTransaction.Yes);

            Assert.Equal(lineStyle.Id, region.LineStyleId);
        }
    }
}
