using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
using Melvemex.Revit.ExtendedData;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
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
        FinalizerResult Place(SwitchRangeGroupProperties properties);
    }

    /// <summary>
    /// Places a configured switch range as family instances: the frame at the range's point on the
    /// level, its type taking the frame's article data (lengths are millimetres in the properties
    /// and Revit's internal unit in the model), then hands the range on to the switch range mapper.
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
        private readonly string localization;
        private readonly SharedParameterService sharedParameterService;

        public SwitchRangePlacer(FamilyService familyService, Document document, SwitchRangeConfiguratorFeedback feedback, ISettingsManager userSettingsManager, ProjectSettingsManager projectSettingsManager, SymbolService symbolService, LayerService layerService, ElectroService electroService, string localization, SharedParameterService sharedParameterService)
        {
            this.familyService = familyService;
            this.document = document;
            this.feedback = feedback;
            this.symbolService = symbolService;
            this.layerService = layerService;
            this.localization = localization;
            this.sharedParameterService = sharedParameterService;
        }

        /// <summary>
        /// The frame is placed here; the mapper places each gang's parts into it, brings the range
        /// to its mounting height and writes the parts' link records.
        /// </summary>
        public FinalizerResult Place(SwitchRangeGroupProperties properties)
        {
            FamilyInstance frame = null;
            Transactions.TransactionWrapper.Wrap(document, nameof(SwitchRangePlacer), () =>
            {
                Level level = layerService.GetLevel(document);
                FrameProperties frameProperties = properties.FrameProperties;
                frame = PlacePart(frameProperties, frameProperties.FamilyName, frameProperties.FamilySymbolName, new XYZ(properties.X, properties.Y, properties.Z + (level?.Elevation ?? 0)), level);
            });
            if (frame == null)
            {
                return FinalizerResult.Succeeded;
            }
            string key = StringTable.Get(2206);
            var links = new MGICCAMAACJGCAIEKAMFAOOLPBGCAOGLDMHN(new ExtendedDataStorage());
            FinalizerResult result = new SwitchRangeToRevitModelMapper(document, frame, properties, feedback, links, ServiceLocator.Instance.Resolve<ISwitchRangeTrajectoryMapper>(key), ServiceLocator.Instance.Resolve<IGapManager>(key), new RangeBoxGeometry(), localization, ServiceLocator.Instance.Resolve<IRevitSwitchRangeHelper>(key)).MapSwitchRangeElement(true);
            if (result != FinalizerResult.Succeeded)
            {
                return result;
            }
            // The range's parts, as its link records list them, make one group, each part noting
            // which it is, so the range can be picked and edited as a whole.
            Transactions.TransactionWrapper.Wrap(document, nameof(SwitchRangePlacer), () =>
            {
                var placed = new List<ElementId> { frame.Id };
                foreach (var parts in new (Func<FamilyInstance, string[]> Read, string Part)[]
                {
                    (links.PBCHMPLMGIGADKICHOJDFEBHGLNHKLNCDPEF, nameof(CoverProperties)),
                    (links.HIDEIIMMONEFBHFEGGILNPCBJBMABACHONIE, nameof(InsertProperties)),
                    (links.ANKJBIFAGAHECOJIBOLGCMLPPOALPKIGKLGD, nameof(JunctionBoxProperties)),
                    (links.DKJKLECLJMHDFALGMMLJKJGBECIDIIEEEDPJ, nameof(MountingPlateProperties)),
                    (links.MBMGGKJMPBFFCGINIDIDBIBJBHINMNJDAHPC, nameof(FloorProbeProperties)),
                })
                {
                    foreach (FamilyInstance part in parts.Read(frame).Select(document.GetElement).OfType<FamilyInstance>())
                    {
                        SwitchRangeServices.SwitchRangePartMatcher.SetPart(part, parts.Part);
                        placed.Add(part.Id);
                        // A junction box's spouts go with it.
                        placed.AddRange(links.ACOLKCDLNNFMHLDIKMEMFMJKNFINPKIEJELC(part).Select(document.GetElement).Where(spout => spout != null).Select(spout => spout.Id));
                    }
                }
                document.Create.NewGroup(placed);
            });
            return result;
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
            return instance;
        }
    }
}
