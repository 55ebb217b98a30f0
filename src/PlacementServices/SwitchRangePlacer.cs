using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ClientServices;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Revit.Units;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using SettingsServices;

namespace PlacementServices
{
    public interface ISwitchRangePlacer
    {
        void Place(SwitchRangeGroupProperties properties);
    }

    /// <summary>
    /// Places a configured switch range as family instances: the frame at the range's point, raised
    /// by the mounting height above the level, and per gang its cover, insert, junction box,
    /// mounting plate and floor probe, the gangs one gang pitch apart along the frame's
    /// orientation and centred on the frame. Each part's type takes the part's article data, each
    /// instance notes which part it is, and the parts make one group. Lengths are millimetres in the
    /// properties and Revit's internal unit in the model.
    /// </summary>
    public class SwitchRangePlacer : ISwitchRangePlacer
    {
        private static readonly (StringId Name, string Property)[] PartParameters =
        {
            (ApplicationParametersNames.Manufacturer, "Manufacturer"),
            (ApplicationParametersNames.Series, "Series"),
            (ApplicationParametersNames.ArticleType, "ArticleType"),
            (ApplicationParametersNames.ArticleDescription, "ArticleDescription"),
            (ApplicationParametersNames.GTIN, "GTIN"),
            (ApplicationParametersNames.ETIM, "ETIM"),
            (ApplicationParametersNames.GLN, "GLN"),
            (ApplicationParametersNames.ManufacturerArticleNo, "ManufacturerArticleNumber"),
            (ApplicationParametersNames.ManufacturerURL, "ManufacturerURL"),
            (ApplicationParametersNames.ManufacturerType, "ManufacturerType"),
            (ApplicationParametersNames.BaseFamilyVersion, "BaseFamilyVersion"),
            (ApplicationParametersNames.FrameType, "FrameType"),
            (ApplicationParametersNames.CoverType, "CoverType"),
            (ApplicationParametersNames.Orientation, "Orientation"),
            (ApplicationParametersNames.NumberOfGangs, "NumberOfGangs"),
            (ApplicationParametersNames.NumberOfRepresentation, "NumberOfRepresentation"),
            (ApplicationParametersNames.StabiCADCategory, "StabiCADCategory"),
        };

        private static readonly (StringId Name, string Property)[] PartLengths =
        {
            (ApplicationParametersNames.Width, "Width"),
            (ApplicationParametersNames.Height, "Height"),
            (ApplicationParametersNames.Depth, "Depth"),
            (ApplicationParametersNames.Thickness, "Thickness"),
            (ApplicationParametersNames.RoundingRadius, "RoundingRadius"),
            (ApplicationParametersNames.GangWidth, "GangWidth"),
            (ApplicationParametersNames.GangHeight, "GangHeight"),
            (ApplicationParametersNames.RoundingGang, "RoundingGang"),
        };

        private readonly FamilyService familyService;
        private readonly Document document;
        private readonly SwitchRangeConfiguratorFeedback feedback;
        private readonly SymbolService symbolService;
        private readonly LayerService layerService;
        private readonly ElectroService electroService;
        private readonly SharedParameterService sharedParameterService;
        private readonly List<ElementId> placed = new List<ElementId>();

        public SwitchRangePlacer(FamilyService familyService, Document document, SwitchRangeConfiguratorFeedback feedback, ISettingsManager userSettingsManager, ProjectSettingsManager projectSettingsManager, SymbolService symbolService, LayerService layerService, ElectroService electroService, string localization, SharedParameterService sharedParameterService)
        {
            this.familyService = familyService;
            this.document = document;
            this.feedback = feedback;
            this.symbolService = symbolService;
            this.layerService = layerService;
            this.electroService = electroService;
            this.sharedParameterService = sharedParameterService;
        }

        public void Place(SwitchRangeGroupProperties properties)
        {
            Transactions.TransactionWrapper.Wrap(document, nameof(SwitchRangePlacer), () =>
            {
                Level level = layerService.GetLevel(document);
                FrameProperties frame = properties.FrameProperties;
                XYZ origin = new XYZ(properties.X, properties.Y, properties.Z + (level?.Elevation ?? 0) + UnitConversion.ToInternalUnits(properties.MountingHeight ?? 0));
                placed.Clear();
                if (PlacePart(frame, frame.FamilyName, frame.FamilySymbolName, origin, level) == null)
                {
                    return;
                }
                XYZ pitch = (frame.Orientation == ElementOrientations.Vertical ? -XYZ.BasisZ : XYZ.BasisX) * UnitConversion.ToInternalUnits(frame.FrameGangWidthThickness);
                var gangs = properties.FunctionGroupProperties.OrderBy(gang => gang.GangNumber).ToList();
                for (int i = 0; i < gangs.Count; i++)
                {
                    FunctionGroupProperties gang = gangs[i];
                    XYZ point = origin + pitch * (i - (gangs.Count - 1) / 2.0);
                    if (gang.CoverProperties != null && !gang.CoverProperties.SkipPlaceInstance)
                    {
                        FamilyInstance cover = PlacePart(gang.CoverProperties, gang.CoverProperties.FamilyName, gang.CoverProperties.FamilySymbolName, point, level);
                        if (cover != null)
                        {
                            electroService.SetElectricalData(cover, gang.CoverProperties);
                            SetGang(cover, gang.CoverProperties.ElementSize, gang.CoverProperties.Position);
                        }
                    }
                    if (gang.InsertProperties != null && !gang.InsertProperties.SkipPlaceInstance)
                    {
                        SetGang(PlacePart(gang.InsertProperties, gang.InsertProperties.FamilyName, gang.InsertProperties.FamilySymbolName, point, level), gang.InsertProperties.ElementSize, gang.InsertProperties.Position);
                    }
                    if (gang.JunctionBoxProperties != null)
                    {
                        SetGang(PlacePart(gang.JunctionBoxProperties, gang.JunctionBoxProperties.FamilyName, gang.JunctionBoxProperties.FamilySymbolName, point, level), gang.JunctionBoxProperties.ElementNumber, 0);
                    }
                    if (gang.MountingPlateProperties != null && !gang.MountingPlateProperties.SkipPlaceInstance)
                    {
                        PlacePart(gang.MountingPlateProperties, gang.MountingPlateProperties.FamilyName, gang.MountingPlateProperties.FamilySymbolName, point, level);
                    }
                    if (gang.FloorProbeProperties != null)
                    {
                        PlacePart(gang.FloorProbeProperties, gang.FloorProbeProperties.FamilyName, gang.FloorProbeProperties.FamilySymbolName, point, level);
                    }
                }
                // The range's parts make one group, so the range can be picked and edited as a whole.
                document.Create.NewGroup(placed);
            });
        }

        /// <summary>
        /// A part whose family is not loaded is not placed; the feedback names it.
        /// </summary>
        private FamilyInstance PlacePart(object part, string familyName, string symbolName, XYZ point, Level level)
        {
            Family family = familyService.GetFamily(document, familyName);
            if (family == null)
            {
                feedback.Add(familyName);
                return null;
            }
            FamilySymbol symbol = symbolService.GetSymbol(family, symbolName);
            foreach (var parameter in PartParameters)
            {
                sharedParameterService.Set(symbol, parameter.Name, part.GetType().GetProperty(parameter.Property)?.GetValue(part));
            }
            // Lengths go into Revit's internal unit.
            foreach (var length in PartLengths)
            {
                object value = part.GetType().GetProperty(length.Property)?.GetValue(part);
                sharedParameterService.Set(symbol, length.Name, value == null ? null : (object)UnitConversion.ToInternalUnits(System.Convert.ToDouble(value)));
            }
            FamilyInstance instance = document.Create.NewFamilyInstance(point, symbol, level, StructuralType.NonStructural);
            SwitchRangeServices.SwitchRangePartMatcher.SetPart(instance, part.GetType().Name);
            placed.Add(instance.Id);
            return instance;
        }

        private void SetGang(FamilyInstance instance, double elementNumber, int position)
        {
            if (instance != null)
            {
                sharedParameterService.Set(instance, ApplicationParametersNames.ElementNumber, elementNumber);
                sharedParameterService.Set(instance, ApplicationParametersNames.Position, position);
            }
        }
    }
}
