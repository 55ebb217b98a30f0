using System.Collections.Generic;
using Autodesk.Revit.DB;
using BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// The failure preprocessor deletes the listed warnings of a transaction and rolls the whole
    /// transaction back when a placed instance slipped off its host face.
    /// </summary>
    public class FailurePreprocessorTests
    {
        private static void Run(Document document, IFailuresPreprocessor preprocessor, System.Action action)
        {
            using (var transaction = new Transaction(document, "place"))
            {
                transaction.Start();
                transaction.SetFailureHandlingOptions(transaction.GetFailureHandlingOptions().SetFailuresPreprocessor(preprocessor));
                action();
                transaction.Commit();
            }
        }

        private static FailureMessage Warning(FailureDefinitionId id) => new FailureMessage(id) { Description = "warning" };

        [Fact]
        public void ListedWarningsAreDeletedAndTheChangeCommits()
        {
            var document = new Document();
            var preprocessor = new FailuresPreprocessor(new[] { BuiltInFailures.OverlapFailures.DuplicateInstances });
            Element element = null;

            Run(document, preprocessor, () =>
            {
                element = document.Add(new Element());
                document.PostFailure(Warning(BuiltInFailures.OverlapFailures.DuplicateInstances));
            });

            Assert.NotNull(document.GetElement(element.Id));
            Assert.False(preprocessor.MovedOutsideFaceBoundary);
        }

        [Fact]
        public void InstanceOutsideItsFaceRollsTheTransactionBack()
        {
            var document = new Document();
            var preprocessor = new FailuresPreprocessor(new[] { BuiltInFailures.FamilyFailures.InstOutsideFaceBoundary });
            Element element = null;

            Run(document, preprocessor, () =>
            {
                element = document.Add(new Element());
                document.PostFailure(Warning(BuiltInFailures.FamilyFailures.InstOutsideFaceBoundary));
            });

            Assert.Null(document.GetElement(element.Id));
            Assert.True(preprocessor.MovedOutsideFaceBoundary);
        }

        [Fact]
        public void NoneAndUnlistedWarningsLeaveFailuresAlone()
        {
            var document = new Document();
            var accessor = new FailuresAccessor(document, new List<FailureMessage>
            {
                Warning(BuiltInFailures.FamilyFailures.InstOutsideFaceBoundary),
                new FailureMessage(BuiltInFailures.OverlapFailures.DuplicateInstances) { Severity = FailureSeverity.Error }
            }, "place");

            Assert.Equal(FailureProcessingResult.Continue, FailuresPreprocessor.None.PreprocessFailures(accessor));
            Assert.Equal(FailureProcessingResult.Continue, new FailuresPreprocessor(new[] { BuiltInFailures.OverlapFailures.DuplicateInstances }).PreprocessFailures(accessor));
            Assert.Equal(2, accessor.GetFailureMessages().Count);
        }
    }
}
