using System.Linq;
using Autodesk.Revit.DB;
using ClientServices;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
using PlacementServices;
using SettingsServices;
using SwitchRangeModels;
using SwitchRangeServices;
using Tests.Commands;
using Xunit;

namespace Tests.Commands2
{
    public class EditApplyTests
    {
        [Fact]
        public void AppliedPropertiesReplaceTheRangesPartsWhereItsFrameStands()
        {
            Document document = PlacementTests.NewDocument();
            PlacementTests.Place(document, PlacementTests.Range());
            var matcher = new SwitchRangePartMatcher();
            var service = new SwitchRangeGroupService(matcher, new SwitchRangePropertiesProvider(), matcher);
            SwitchRangeGroup group = service.GetSwitchRangeGroup(new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().First());
            var changed = PlacementTests.Range("3");
            changed.X = 5;
            changed.MountingHeight = 1200;
            var sharedParameters = new SharedParameterService();
            var builder = new SwitchRangeGroupBuilder(new FamilyService(), document, new SwitchRangeConfiguratorFeedback(), null, new ProjectSettingsManager(document), new ElectroService(sharedParameters), matcher, matcher, "DE", sharedParameters);

            FinalizerResult result = builder.Apply(group, changed, service.GetProperties(group));

            var instances = new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToList();
            SwitchRangeGroup applied = service.GetSwitchRangeGroup(instances.First());
            Assert.Equal(FinalizerResult.Success, result);
            Assert.Equal(3, instances.Count);
            Assert.Equal(changed.FrameProperties.FamilySymbolName, applied.FrameFamilyInstance.FamilyInstance.Symbol.Name);
            Assert.Equal(0, ((LocationPoint)applied.FrameFamilyInstance.FamilyInstance.Location).Point.X, 6);
            Assert.Equal(1200, service.GetProperties(applied).MountingHeight.Value, 6);
        }
    }
}
