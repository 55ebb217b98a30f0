using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
using Melvemex.Revit.ExtendedData;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
using AllreadyRevitAddInConfiguration.FamilyHandling.Switches;
using Autodesk.Revit.DB.Structure;
using JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB;
using ClientServices;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using SettingsServices;

namespace PlacementServices
{
    public interface ISwitchRangePlacer
    {
        FinalizerResult Place(SwitchRangeGroupProperties properties);
    }

    /// <summary>
    /// Places a configured switch range: its frame family loaded and its frame type made with the
    /// frame's article data, the frame placed at the range's point on the level, then the range
    /// handed on to the switch range mapper, which places the gangs' parts.
    /// </summary>
    public class SwitchRangePlacer : ISwitchRangePlacer
    {
        private readonly Document document;
        private readonly SwitchRangeConfiguratorFeedback feedback;
        private readonly LayerService layerService;
        private readonly string localization;

        public SwitchRangePlacer(FamilyService familyService, Document document, SwitchRangeConfiguratorFeedback feedback, ISettingsManager userSettingsManager, ProjectSettingsManager projectSettingsManager, SymbolService symbolService, LayerService layerService, ElectroService electroService, string localization, SharedParameterService sharedParameterService)
        {
            this.document = document;
            this.feedback = feedback;
            this.layerService = layerService;
            this.localization = localization;
        }

        /// <summary>
        /// The frame is placed here; the mapper places each gang's parts into it, brings the range
        /// to its mounting height and writes the parts' link records.
        /// </summary>
        public FinalizerResult Place(SwitchRangeGroupProperties properties)
        {
            string key = StringTable.Get(2206);
            var downloads = ServiceLocator.Instance.Resolve<ISwitchRangeTrajectoryMapper>(key);
            var conversion = ServiceLocator.Instance.Resolve<IGapManager>(key);
            FrameProperties frameProperties = properties.FrameProperties;
            Family family = new FrameSwitchFamilyLoader(document, frameProperties, feedback, properties.Hosted, downloads, conversion).GetOrLoadFamily();
            FamilySymbol symbol = new FrameTypeUpdater(family, frameProperties, properties.Hosted, conversion).LoadSymbol();
            FamilyInstance frame = null;
            Transactions.TransactionWrapper.Wrap(document, nameof(SwitchRangePlacer), () =>
            {
                Level level = layerService.GetLevel(document);
                if (!symbol.IsActive)
                {
                    symbol.Activate();
                }
                frame = document.Create.NewFamilyInstance(new XYZ(properties.X, properties.Y, properties.Z + (level?.Elevation ?? 0)), symbol, level, StructuralType.NonStructural);
                SwitchRangeServices.SwitchRangePartMatcher.SetPart(frame, nameof(FrameProperties));
            });
            var links = new SwitchRangeLinkRecords(new ExtendedDataStorage());
            FinalizerResult result = new SwitchRangeToRevitModelMapper(document, frame, properties, feedback, links, downloads, conversion, new RangeBoxGeometry(), localization, ServiceLocator.Instance.Resolve<IRevitSwitchRangeHelper>(key)).MapSwitchRangeElement(true);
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
                    (links.ReadCoverIds, nameof(CoverProperties)),
                    (links.ReadInsertIds, nameof(InsertProperties)),
                    (links.ReadJunctionBoxIds, nameof(JunctionBoxProperties)),
                    (links.ReadMountingPlateIds, nameof(MountingPlateProperties)),
                    (links.ReadFloorProbeIds, nameof(FloorProbeProperties)),
                })
                {
                    foreach (FamilyInstance part in parts.Read(frame).Select(document.GetElement).OfType<FamilyInstance>())
                    {
                        SwitchRangeServices.SwitchRangePartMatcher.SetPart(part, parts.Part);
                        placed.Add(part.Id);
                        // A junction box's spouts go with it.
                        placed.AddRange(links.ReadSpoutIds(part).Select(document.GetElement).Where(spout => spout != null).Select(spout => spout.Id));
                    }
                }
                document.Create.NewGroup(placed);
            });
            return result;
        }
    }
}
