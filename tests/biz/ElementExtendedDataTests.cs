using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.Extensions;
using Xunit;

namespace Tests.Biz
{
    public class ElementExtendedDataTests
    {
        [Fact]
        public void ValueIsWrittenInItsOwnTransactionOnlyWhenItChanges()
        {
            var document = new Document();
            var element = document.Add(new FamilyInstance());

            Assert.Equal(TransactionStatus.Committed, element.SetExtendedData("Circuit", "C1", NewTransaction.Yes));
            Assert.Equal(TransactionStatus.Uninitialized, element.SetExtendedData("Circuit", "C1", NewTransaction.Yes));
            Assert.Equal("C1", element.GetExtendedData()["Circuit"]);
        }

        [Fact]
        public void TheMarkFlagIsWrittenToAndReadFromTheTextMark()
        {
            var document = new Document();
            var element = document.Add(new FamilyInstance());
            element.AddParameter(new InternalDefinition("Mark", BuiltInParameter.ALL_MODEL_MARK), StorageType.String, "");

            element.SetIsAMark(true, NewTransaction.Yes);

            Assert.True(element.IsAMark());
        }
    }
}
