using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ClientServices;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using PlacementServices;
using SwitchRangeModels;

namespace SwitchRangeServices
{
    public interface ISwitchRangeGroupBuilder
    {
        FinalizerResult Apply(SwitchRangeGroup switchRangeGroup, SwitchRangeGroupProperties newProperties, SwitchRangeGroupProperties oldProperties);
    }

    /// <summary>
    /// Changes a placed switch range to new properties: its parts are replaced by the new ones,
    /// placed where its frame stands (at its height unless the new properties give one).
    /// </summary>
    public class SwitchRangeGroupBuilder : ISwitchRangeGroupBuilder
    {
        private readonly Document document;
        private readonly LayerService layerService = new LayerService();
        private readonly SwitchRangePlacer placer;

        public SwitchRangeGroupBuilder(IFamilyService familyService, Document document, SwitchRangeConfiguratorFeedback feedback, ISettingsProvider settingsProvider, IModelCacheService modelCacheService, IParameterMappingService parameterMappingService, IFamilyFilter familyFilter, IFilterMatcher filterMatcher, string localization, ISharedParameterService sharedParameterService)
        {
            this.document = document;
            placer = new SwitchRangePlacer(familyService, document, feedback, settingsProvider, modelCacheService, new SymbolService(), layerService, parameterMappingService, localization, sharedParameterService);
        }

        public FinalizerResult Apply(SwitchRangeGroup switchRangeGroup, SwitchRangeGroupProperties newProperties, SwitchRangeGroupProperties oldProperties)
        {
            XYZ point = ((LocationPoint)switchRangeGroup.FrameFamilyInstance.FamilyInstance.Location).Point;
            double levelElevation = layerService.GetLevel(document)?.Elevation ?? 0;
            newProperties.X = point.X;
            newProperties.Y = point.Y;
            newProperties.Z = newProperties.MountingHeight == null ? point.Z - levelElevation : 0;
            List<ElementId> oldParts = switchRangeGroup.Group.GetMemberIds().ToList();
            Transactions.TransactionWrapper.Wrap(document, nameof(SwitchRangeGroupBuilder), () =>
            {
                document.Delete(switchRangeGroup.Group.Id);
                document.Delete(oldParts.Where(id => document.GetElement(id) != null).ToList());
            });
            return placer.Place(newProperties);
        }
    }
}
