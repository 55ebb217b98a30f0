using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using FailurePreprocessing;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using Xunit;

namespace Tests.P8
{
    public class FailurePreprocessorTests
    {
        private static readonly FailureDefinitionId Overlap = new FailureDefinitionId(Guid.NewGuid());

        private static FamilyInstance AddInstance(Document document)
        {
            var family = document.Add(new Family { Name = "Socket" });
            return document.Add(new FamilyInstance { Symbol = document.Add(new FamilySymbol { Family = family }) });
        }

        [Fact]
        public void SuppressedWarningIsDeletedAndRegistered()
        {
            var document = new Document();
            var results = new FamilyConverterResults();
            var preprocessor = new WarningSuppressionPreprocessor(new[] { Overlap }, results);
            Transactions.TransactionWrapper.Wrap(document, "t", preprocessor, () =>
            {
                FamilyInstance instance = AddInstance(document);
                document.PostFailure(new FailureMessage(Overlap) { Description = "overlap" }.SetFailingElements(new List<ElementId> { instance.Id }));
            });

            FamilyConverterResult result = Assert.Single(results);
            Assert.Equal(ConverterResultType.RemovedProblemElements, result.ResultType);
            Assert.Equal("Socket", result.FamilyName);
        }

        [Fact]
        public void ErrorIsResolvedByItsPatchOrRolledBack()
        {
            var document = new Document();
            FamilyInstance kept = null;
            var resolve = new FailurePatchPreprocessor(new[] { new FailurePatch(Overlap, FailureResolutionType.DeleteElements, null) });
            Transactions.TransactionWrapper.Wrap(document, "t", resolve, () =>
            {
                kept = AddInstance(document);
                FamilyInstance failing = AddInstance(document);
                var error = new FailureMessage(Overlap) { Severity = FailureSeverity.Error }.SetFailingElements(new List<ElementId> { failing.Id });
                error.Resolutions.Add(FailureResolutionType.DeleteElements);
                document.PostFailure(error);
            });
            Assert.NotNull(document.GetElement(kept.Id));

            var results = new FamilyConverterResults();
            var rollback = new FailurePatchPreprocessor(new[] { new FailurePatch(Overlap, true) }, results);
            FamilyInstance rolledBack = null;
            Transactions.TransactionWrapper.Wrap(document, "t", rollback, () =>
            {
                rolledBack = AddInstance(document);
                document.PostFailure(new FailureMessage(Overlap) { Severity = FailureSeverity.Error });
            });
            Assert.Null(document.GetElement(rolledBack.Id));
            Assert.Equal(ConverterResultType.ErrorRequiredCaseRepair, Assert.Single(results).ResultType);
        }
    }
}
