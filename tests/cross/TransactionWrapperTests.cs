using System;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.Cross
{
    public class TransactionWrapperTests
    {
        [Fact]
        public void WrappedChangeIsCommitted()
        {
            var document = new Document();
            Material material = null;

            TransactionHelper.Do(document, NewTransaction.Yes, 1381370717, () => material = document.Add(new Material()));

            Assert.Same(material, document.GetElement(material.Id));
            Assert.False(document.IsModifiable);
        }

        [Fact]
        public void FailedChangeIsRolledBackAndRethrown()
        {
            var document = new Document();
            Material material = null;
            bool caught = false;

            Assert.Throws<InvalidOperationException>(() => Transactions.TransactionWrapper.Wrap(document, "Change", null,
                () => { material = document.Add(new Material()); throw new InvalidOperationException(); },
                () => caught = true));

            Assert.True(caught);
            Assert.Null(document.GetElement(material.Id));
            Assert.False(document.IsModifiable);
        }

        [Fact]
        public void NotRequiredRunsInTheCallersTransaction()
        {
            var document = new Document();
            bool modifiable = true;

            document.Do(NewTransaction.Not_Required, () => modifiable = document.IsModifiable);

            Assert.False(modifiable);
        }
    }
}
