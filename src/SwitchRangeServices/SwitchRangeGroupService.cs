using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using GLOBALAPI.ELECTRODOMAIN.BL;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using Melvemex.Revit.ExtendedData;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Revit.Units;
using SwitchRangeModels;

namespace SwitchRangeServices
{
    /// <summary>
    /// Tells whether an element is a switch range part.
    /// </summary>
    public interface IFamilyFilter
    {
        bool IsSwitchRangePart(Element element);
    }

    /// <summary>
    /// Tells which part of a switch range an element is: the name of its properties model.
    /// </summary>
    public interface IFilterMatcher
    {
        string GetPart(Element element);
    }

    /// <summary>
    /// Reads a placed switch range's configuration back from its parts.
    /// </summary>
    public interface IPropertiesProvider
    {
        SwitchRangeGroupProperties GetProperties(SwitchRangeGroup switchRangeGroup);
    }

    public interface ISwitchRangeGroupService
    {
        SwitchRangeGroup GetSwitchRangeGroup(FamilyInstance familyInstance);

        SwitchRangeGroupProperties GetProperties(SwitchRangeGroup switchRangeGroup);
    }

    /// <summary>
    /// Knows a part by the note the placer leaves on each instance it places, kept in the
    /// add-in's own storage on the element.
    /// </summary>
    public class SwitchRangePartMatcher : IFamilyFilter, IFilterMatcher
    {
        private const string PartField = "Part";

        private static readonly Guid SchemaId = new Guid("5c7e0b3a-6f1d-4a8e-9b2c-3d4e5f607182");

        public bool IsSwitchRangePart(Element element) => !string.IsNullOrEmpty(GetPart(element));

        public string GetPart(Element element)
        {
            Schema schema = Schema.Lookup(SchemaId);
            // An element the placer never noted gives an invalid entity, which has no field.
            Entity entity = schema == null ? null : element.GetEntity(schema);
            return entity?.IsValid() == true ? entity.Get<string>(PartField) : null;
        }

        public static void SetPart(Element element, string part)
        {
            Schema schema = Schema.Lookup(SchemaId);
            if (schema == null)
            {
                var builder = new SchemaBuilder(SchemaId).SetSchemaName(nameof(SwitchRangePartMatcher));
                builder.AddSimpleField(PartField, typeof(string));
                schema = builder.Finish();
            }
            var entity = new Entity(schema);
            entity.Set(PartField, part);
            element.SetEntity(entity);
        }
    }

    /// <summary>
    /// Reads a placed range's configuration back from its frame's link records (KFGDFD…), which
    /// the placement's mapper writes.
    /// </summary>
    public class SwitchRangePropertiesProvider : IPropertiesProvider
    {
        public SwitchRangeGroupProperties GetProperties(SwitchRangeGroup switchRangeGroup)
        {
            var converter = new SwitchRangeModelReader(new SwitchRangeLinkRecords(new ExtendedDataStorage()), new RangeBoxElementCollector(), new RangeBoxGeometry());
            return converter.ToGroupProperties(converter.LoadSubComponents(switchRangeGroup.FrameFamilyInstance.FamilyInstance));
        }
    }

    /// <summary>
    /// Finds the switch range a picked part belongs to: the group it was placed in, its parts
    /// sorted by kind.
    /// </summary>
    public class SwitchRangeGroupService : ISwitchRangeGroupService
    {
        private readonly IFamilyFilter familyFilter;
        private readonly IPropertiesProvider propertiesProvider;
        private readonly IFilterMatcher filterMatcher;

        public SwitchRangeGroupService(IFamilyFilter familyFilter, IPropertiesProvider propertiesProvider, IFilterMatcher filterMatcher)
        {
            this.familyFilter = familyFilter;
            this.propertiesProvider = propertiesProvider;
            this.filterMatcher = filterMatcher;
        }

        /// <summary>
        /// Null when the part is in no group.
        /// </summary>
        public SwitchRangeGroup GetSwitchRangeGroup(FamilyInstance familyInstance)
        {
            Document document = familyInstance.Document;
            if (!(document.GetElement(familyInstance.GroupId) is Group group))
            {
                return null;
            }
            var switchRangeGroup = new SwitchRangeGroup(group);
            foreach (FamilyInstance member in group.GetMemberIds().Select(document.GetElement).OfType<FamilyInstance>().Where(familyFilter.IsSwitchRangePart))
            {
                switch (filterMatcher.GetPart(member))
                {
                    case nameof(FrameProperties):
                        switchRangeGroup.FrameFamilyInstance = new FamilyInstanceModel(member);
                        break;
                    case nameof(CoverProperties):
                        switchRangeGroup.CoverFamilyInstances.Add(new FamilyInstanceModel(member));
                        break;
                    case nameof(InsertProperties):
                        switchRangeGroup.InsertFamilyInstances.Add(new FamilyInstanceModel(member));
                        break;
                    case nameof(JunctionBoxProperties):
                        switchRangeGroup.JunctionBoxFamilyInstances.Add(new JunctionBoxInstance(member));
                        break;
                    case nameof(MountingPlateProperties):
                        switchRangeGroup.MountingPlateFamilyInstances.Add(new FamilyInstanceModel(member));
                        break;
                    case nameof(FloorProbeProperties):
                        switchRangeGroup.FloorProbeFamilyInstances.Add(new FamilyInstanceModel(member));
                        break;
                }
            }
            return switchRangeGroup;
        }

        public SwitchRangeGroupProperties GetProperties(SwitchRangeGroup switchRangeGroup)
        {
            return propertiesProvider.GetProperties(switchRangeGroup);
        }
    }

    public interface ISimilarSwitchRangeGroupFinder
    {
        List<SwitchRangeGroup> FindSimilarGroups(SwitchRangeGroup switchRangeGroup);
    }

    /// <summary>
    /// Finds the other switch ranges of the document configured like the given one.
    /// </summary>
    public class SimilarSwitchRangeGroupFinder : ISimilarSwitchRangeGroupFinder
    {
        private readonly Document document;
        private readonly ISwitchRangeGroupService switchRangeGroupService;
        private readonly IFamilyFilter familyFilter;
        private readonly IFilterMatcher filterMatcher;

        public SimilarSwitchRangeGroupFinder(Document document, ISwitchRangeGroupService switchRangeGroupService, IFamilyFilter familyFilter, IFilterMatcher filterMatcher)
        {
            this.document = document;
            this.switchRangeGroupService = switchRangeGroupService;
            this.familyFilter = familyFilter;
            this.filterMatcher = filterMatcher;
        }

        public List<SwitchRangeGroup> FindSimilarGroups(SwitchRangeGroup switchRangeGroup)
        {
            SwitchRangeGroupProperties properties = switchRangeGroupService.GetProperties(switchRangeGroup);
            return new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(instance => familyFilter.IsSwitchRangePart(instance) && filterMatcher.GetPart(instance) == nameof(FrameProperties) && instance.GroupId != switchRangeGroup.Group.Id)
                .Select(switchRangeGroupService.GetSwitchRangeGroup)
                .Where(group => group != null && switchRangeGroupService.GetProperties(group).IsSimilar(properties))
                .ToList();
        }
    }
}
