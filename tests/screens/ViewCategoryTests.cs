using Autodesk.Revit.DB;
using DorriZo.Lib;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.Screens
{
    public class ViewCategoryTests
    {
        [Fact]
        public void HidingAListShowsEveryOtherCategory()
        {
            var document = new Document();
            View view = document.Add(new View());
            Category lighting = Category.GetCategory(document, BuiltInCategory.OST_LightingFixtures);
            Category fixtures = Category.GetCategory(document, BuiltInCategory.OST_ElectricalFixtures);
            using (var transaction = new Transaction(document, "hide"))
            {
                transaction.Start();
                view.SetCategoryHidden(fixtures.Id, true);
                transaction.Commit();
            }

            view.SetHiddenCategories(new[] { BuiltInCategory.OST_LightingFixtures }, true, NewTransaction.Yes);

            Assert.True(view.GetCategoryHidden(lighting.Id));
            Assert.False(view.GetCategoryHidden(fixtures.Id));
        }
    }
}
