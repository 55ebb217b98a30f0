using System.Collections.Generic;
using Autodesk.Revit.DB;
using ReloadFailureHandling;
using RevitSharedLibrary.CoreLogic.FamilySystem;
using SwitchgearRevit;
using Xunit;

namespace Tests.P10
{
    public class FailureAndLoadHandlingTests
    {
        static FailuresAccessor Accessor(params FailureMessage[] failures)
        {
            return new FailuresAccessor(new Document(), new List<FailureMessage>(failures), "Reload");
        }

        [Fact]
        public void ReloadPreprocessorDeletesGivenWarningsAndCommitsOverOwnedByOtherErrors()
        {
            var overload = new FailureMessage(BuiltInFailures.ElectricalFailures.CircuitOverload) { Description = "overload" };
            var other = new FailureMessage(BuiltInFailures.CurveFailures.TooShort);
            var owned = new FailureMessage(BuiltInFailures.EditingFailures.OwnedByOther) { Severity = FailureSeverity.Error, Description = "owned" };
            var accessor = Accessor(overload, other, owned);
            var preprocessor = new ReloadFailuresPreprocessor(new[] { BuiltInFailures.ElectricalFailures.CircuitOverload });

            Assert.Equal(FailureProcessingResult.ProceedWithCommit, preprocessor.PreprocessFailures(accessor));
            Assert.Equal(2, accessor.GetFailureMessages().Count);
            Assert.Equal(3, preprocessor.LstAllFailures.Count);
            Assert.Single(preprocessor.LstFailureDataOwnedByOther);
        }

        [Fact]
        public void ReloadPreprocessorContinuesWithoutOwnedByOtherErrors()
        {
            var error = new FailureMessage(BuiltInFailures.ElectricalFailures.CircuitOverload) { Severity = FailureSeverity.Error };
            var preprocessor = new ReloadFailuresPreprocessor(new[] { BuiltInFailures.ElectricalFailures.CircuitOverload });

            Assert.Equal(FailureProcessingResult.Continue, preprocessor.PreprocessFailures(Accessor(error)));
        }

        [Fact]
        public void EditingConflictRollsBackOnlyForErrors()
        {
            var preprocessor = new EditingConflictFailuresPreprocessor();
            var conflict = new FailureMessage(BuiltInFailures.EditingFailures.BorrowElementsAtRisk) { Severity = FailureSeverity.Error };
            var warning = new FailureMessage(BuiltInFailures.EditingFailures.CannotEditEditingElements);

            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, preprocessor.PreprocessFailures(Accessor(conflict)));
            Assert.Equal(FailureProcessingResult.Continue, preprocessor.PreprocessFailures(Accessor(warning)));
        }

        [Fact]
        public void FamilyLoadOptionsFollowTheirPolicy()
        {
            bool overwrite;
            Assert.True(FamilyLoadOptionsFactory.OverwriteAlways().OnFamilyFound(true, out overwrite));
            Assert.True(overwrite);

            Assert.True(FamilyLoadOptionsFactory.OverwriteNotFamilyInUse().OnFamilyFound(true, out overwrite));
            Assert.False(overwrite);

            Assert.False(FamilyLoadOptionsFactory.NeverOverwriteParametersAndFamily().OnFamilyFound(false, out overwrite));
            Assert.False(overwrite);

            bool? askedShared = null;
            FamilySource source;
            Assert.True(FamilyLoadOptionsFactory.OverwriteAsk(shared => { askedShared = shared; return true; }).OnSharedFamilyFound(null, false, out source, out overwrite));
            Assert.True(askedShared);
            Assert.True(overwrite);
            Assert.Equal(FamilySource.Family, source);
        }
    }
}
