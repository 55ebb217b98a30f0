using System.Collections.Generic;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// Once loaded from a view, the pick filter lets through only what that view shows.
    /// </summary>
    public class ViewElementSelectionTests
    {
        [Fact]
        public void OnlyElementsShownInTheViewCanBePicked()
        {
            var document = new Document();
            FamilyInstance shown, hidden;
            View view;
            using (var transaction = new Transaction(document, "view"))
            {
                transaction.Start();
                view = document.Add(new ViewPlan());
                shown = document.Add(new FamilyInstance());
                hidden = document.Add(new FamilyInstance());
                view.HideElements(new List<ElementId> { hidden.Id });
                transaction.Commit();
            }
            var filter = new ViewElementSelectionFilter();
            Assert.True(filter.AllowElement(hidden));

            filter.LoadElements(view, NewTransaction.Yes);

            Assert.True(filter.AllowElement(shown));
            Assert.False(filter.AllowElement(hidden));
        }
    }
}
