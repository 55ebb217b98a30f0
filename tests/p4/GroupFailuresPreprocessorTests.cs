using System.Collections.Generic;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.P4
{
    /// <summary>
    /// The group failure preprocessor drops the single-instance group warning and leaves any error
    /// it cannot resolve in place.
    /// </summary>
    public class GroupFailuresPreprocessorTests
    {
        [Fact]
        public void GroupWarningIsDroppedAndOtherErrorsStay()
        {
            var document = new Document();
            var failures = new List<FailureMessage>
            {
                new FailureMessage(BuiltInFailures.GroupFailures.AtomViolationWhenOnePlaceInstance),
                new FailureMessage(BuiltInFailures.OverlapFailures.DuplicateInstances) { Severity = FailureSeverity.Error }
            };
            var accessor = new FailuresAccessor(document, failures, "group");

            Assert.Equal(FailureProcessingResult.Continue, new GroupFailuresPreprocessor(document).PreprocessFailures(accessor));
            Assert.Equal(FailureSeverity.Error, Assert.Single(failures).Severity);
        }
    }
}
