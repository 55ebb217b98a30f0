using System;
using Autodesk.Revit.DB;
using Melvemex.DaltavoCAD.Shared.Revit.BL.Platform;
using Xunit;

namespace Tests.JobTests
{
    public class NestedTransactionTests
    {
        [Fact]
        public void InnerWrapIsASubtransactionThatRollsBackAloneWhileTheOuterCommits()
        {
            var document = new Document();
            Material outer = null, inner = null;

            DaltavoTransactionWrapper.Wrap(document, "Outer", () =>
            {
                outer = document.Add(new Material());
                Assert.Throws<InvalidOperationException>(() => DaltavoTransactionWrapper.Wrap(document, "Inner", () =>
                {
                    inner = document.Add(new Material());
                    throw new InvalidOperationException();
                }));
            });

            Assert.Same(outer, document.GetElement(outer.Id));
            Assert.Null(document.GetElement(inner.Id));
            Assert.False(document.IsModifiable);
        }
    }
}
