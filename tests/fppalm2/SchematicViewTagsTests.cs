using Autodesk.Revit.DB;
using DRAVEVIO_Electro_SwitchRA_CommandArchitect_AddIn.SchematicSystem;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// A view's tags are kept per tagged element; a tag deleted in the model drops out on the next
    /// lookup.
    /// </summary>
    public class SchematicViewTagsTests
    {
        [Fact]
        public void TagsAreFoundPerElementAndDeletedOnesDropOut()
        {
            var document = new Document();
            FamilyInstance lamp, socket;
            IndependentTag first;
            View view;
            using (var transaction = new Transaction(document, "tags"))
            {
                transaction.Start();
                view = document.Add(new ViewPlan());
                lamp = document.Add(new FamilyInstance());
                socket = document.Add(new FamilyInstance());
                first = IndependentTag.Create(document, view.Id, new Reference(lamp), false, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, XYZ.Zero);
                IndependentTag.Create(document, view.Id, new Reference(lamp), false, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, XYZ.Zero);
                IndependentTag.Create(document, view.Id, new Reference(socket), false, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, XYZ.Zero);
                transaction.Commit();
            }
            var viewInfo = new SCELViewInfo(view);
            Assert.Equal(2, viewInfo.GetSCELIndependentTagsFromElement(lamp).Count);

            using (var transaction = new Transaction(document, "delete"))
            {
                transaction.Start();
                document.Delete(first.Id);
                transaction.Commit();
            }

            Assert.Single(viewInfo.GetSCELIndependentTagsFromElement(lamp));
            Assert.Single(viewInfo.GetSCELIndependentTagsFromElement(socket));
        }
    }
}
