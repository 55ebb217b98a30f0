using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DRAVEVIO_Electro_SwitchRA_CommandArchitect_AddIn.ServiceManager;
using MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using SwiRaC.ScriptHeaders;
using SwiRaC.Views;
using SwitchRangeConfigurator.DynamicSignalLine;
using Xunit;

namespace Tests.P6
{
    public class P6Tests
    {
        [Fact]
        public void DocumentServiceKeepsOneManagerPerOpenDocumentAndDropsClosedAndRenamedOnes()
        {
            var application = new Application();
            ServiceSCELViewInfo.SCEL_Initialize(new UIControlledApplication(new ControlledApplication(application)));
            var first = application.OpenDocumentFile("First.rvt");
            var second = application.OpenDocumentFile("Second.rvt");
            var firstManager = ServiceSCELViewInfo.Instance.Get(first);
            var secondManager = ServiceSCELViewInfo.Instance.Get(second);
            Assert.Same(firstManager, ServiceSCELViewInfo.Instance.Get(first));

            first.Close();
            second.SaveAs("Renamed.rvt");
            Assert.NotSame(firstManager, ServiceSCELViewInfo.Instance.Get(first));
            var renamedManager = ServiceSCELViewInfo.Instance.Get(second);
            Assert.NotSame(secondManager, renamedManager);
            Assert.Same(second, renamedManager.Document);
        }

        [Fact]
        public void MostEligibleViewIsThePlanOnTheElementsLevel()
        {
            var document = new Document();
            var ground = document.Add(new Level { Name = "0" });
            var upper = document.Add(new Level { Name = "1" });
            document.Add(new View { ViewType = ViewType.FloorPlan, GenLevel = ground });
            var upperPlan = document.Add(new View { ViewType = ViewType.FloorPlan, GenLevel = upper });
            document.Add(new View { ViewType = ViewType.FloorPlan, GenLevel = upper, IsTemplate = true });
            var device = document.Add(new FamilyInstance { LevelId = upper.Id, Category = Category.GetCategory(document, BuiltInCategory.OST_ElectricalFixtures) });

            var finder = new ViewEligibilityFinder(document, null);

            Assert.Same(upperPlan, finder.GetMostEligibleView(new Element[] { device }).View);
        }

        [Fact]
        public void PreferredDisciplineDropsPlansOfOtherDisciplines()
        {
            var document = new Document();
            var level = document.Add(new Level { Name = "0" });
            document.Add(new View { ViewType = ViewType.FloorPlan, GenLevel = level, Discipline = ViewDiscipline.Mechanical });
            var electrical = document.Add(new View { ViewType = ViewType.FloorPlan, GenLevel = level, Discipline = ViewDiscipline.Electrical });
            var device = document.Add(new FamilyInstance { LevelId = level.Id, Category = Category.GetCategory(document, BuiltInCategory.OST_ElectricalFixtures) });

            var finder = new ViewEligibilityFinder(document, UnitGroup.Electrical);

            Assert.Same(electrical, finder.GetMostEligibleView(new Element[] { device }).View);
        }

        [Fact]
        public void ScriptHeadersAreReadPerScriptAndPublishedByKind()
        {
            // Hidden patterns are their ids as text: 13204 starts a script, 12974 marks a kind-A
            // header and 13194 separates its key from its value.
            var path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "ignored 12974 x13194abcValue", "13204", "Key13194abcValue 12974" });
            var reader = new ScriptHeaderReader();

            reader.Load(path);
            reader.Publish();

            var published = MetadataExport.MetadataRegistry.Get(ScriptHeaderEntry.HeaderKindA).Last();
            Assert.Equal(new[] { "13204", "Key", "94abcValue 12974" }, published);
        }

        [Fact]
        public void ColumnLayoutRoundTripsThroughItsStorageString()
        {
            var stored = new ColumnHeaderSettings();
            var column = new ColumnHeaderBase();
            column.SetValues("Name", false, 2, 120);
            stored.AddColumnHeader(column);
            stored.SetSort("Name", "Descending");

            var restored = new ColumnHeaderSettings();
            var restoredColumn = new ColumnHeaderBase();
            restoredColumn.SetValues("Name", true, 0, 50);
            restored.AddColumnHeader(restoredColumn);
            restored.LoadFromString(stored.ToStorageString());

            Assert.False(restoredColumn.Visible);
            Assert.Equal(2, restoredColumn.Position);
            Assert.Equal(stored.ToStorageString(), restored.ToStorageString());
        }

        [Fact]
        public void HorizontalLabelsAreCentredAroundTheDevice()
        {
            var generator = AnnotationGeneratorFactory.Instance.GetAnnotationGenerator(FunctionCategory.Switch, ElementOrientations.Horizontal, 3, 1);

            Assert.Equal(new[] { -4d, 0d, 4d }, Enumerable.Range(0, 3).Select(i => generator.GetHorizontalOffset(i, true, 0)));
            Assert.Equal(0d, generator.GetVerticalOffset(2));
        }

        [Fact]
        public void UnknownFunctionCategoryHasNoLabelLayout()
        {
            Assert.Throws<System.ArgumentOutOfRangeException>(() => AnnotationGeneratorFactory.Instance.GetAnnotationGenerator(FunctionCategory.Unknown, ElementOrientations.Vertical, 1, 1));
        }
    }
}
