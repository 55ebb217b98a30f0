/*
 * Applies a list of FailurePatch entries when Revit processes a transaction's failures. First,
 * every warning whose definition id matches any patch is recorded and deleted. Then each error is
 * checked against the patches with the same id. The first error that can be resolved ends the call
 * with ProceedWithCommit, and the first that needs a rollback ends it with ProceedWithRollBack.
 * Handled messages go through RegisterFailure, which writes them to the log or to a
 * FamilyConverterResults collection, depending on the constructor used.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FailurePreprocessing
{
    /// <summary>
    /// A class that for internal use, which can be used to apply patches to errors and warnings in Revit.
    /// </summary>
    public class FailurePatchPreprocessor : IFailuresPreprocessor
    {
        private bool logWarnings = false;
        private FamilyConverterResults converterResults = null;
        /// <summary>
        /// Each constructor copies this with ToList, so the patches are a snapshot of the caller's
        /// sequence, and a null sequence makes ToList throw.
        /// </summary>
        private IEnumerable<FailurePatch> patches;

        public FailurePatchPreprocessor(IEnumerable<FailurePatch> patches)
        {
            this.patches = patches.ToList();
        }

        public FailurePatchPreprocessor(IEnumerable<FailurePatch> patches, bool logWarnings)
        {
            this.logWarnings = logWarnings;
            this.patches = patches.ToList();
        }

        /// <summary>
        /// Chains to the first constructor, so logWarnings stays false; no constructor sets both
        /// logWarnings and converterResults.
        /// </summary>
        public FailurePatchPreprocessor(IEnumerable<FailurePatch> patches, FamilyConverterResults converterResults) : this(patches)
        {
            this.converterResults = converterResults;
        }

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            FailureProcessingResult result = FailureProcessingResult.Continue;

            // Warnings are only deleted here, not resolved; the severity check in IsPatchedWarning
            // keeps errors out of this pass.
            foreach (FailureMessageAccessor warning in from message in failuresAccessor.GetFailureMessages()
                                                       where this.IsPatchedWarning(message)
                                                       select message)
            {
                this.RegisterFailure(failuresAccessor, warning, ConverterResultType.RemovedProblemElements);
                failuresAccessor.DeleteWarning(warning);
            }
            foreach (FailureMessageAccessor error in from failureMessageAccessor in failuresAccessor.GetFailureMessages()
                                                     where failureMessageAccessor.GetSeverity() == FailureSeverity.Error
                                                     select failureMessageAccessor)
            {
                foreach (FailurePatch patch in from item in this.patches
                                               where item.FailureDefinitionId == error.GetFailureDefinitionId()
                                               select item)
                {
                    if (error.HasResolutionOfType(patch.FailureResolutionType))
                    {
                        // Example: a patch caption of "Remove" matches an error whose default
                        // caption is "REMOVE"; a null or empty patch caption skips the comparison.
                        if (string.IsNullOrEmpty(patch.DefaultResolutionCaption) || string.Equals(error.GetDefaultResolutionCaption(), patch.DefaultResolutionCaption, StringComparison.OrdinalIgnoreCase))
                        {
                            this.RegisterFailure(failuresAccessor, error, ConverterResultType.RemovedProblemElements);
                            error.SetCurrentResolutionType(patch.FailureResolutionType);
                            failuresAccessor.ResolveFailure(error);
                            result = FailureProcessingResult.ProceedWithCommit;
                            // Returns after the first resolved error, so no further errors or
                            // patches are examined in this call.
                            return result;
                        }
                    }
                    // Reached when the patch's resolution type is not offered or its caption
                    // differs; a patch without Rollback lets the next matching patch be tried.
                    if (patch.Rollback)
                    {
                        this.RegisterFailure(failuresAccessor, error, ConverterResultType.ErrorRequiredCaseRepair);
                        result = FailureProcessingResult.ProceedWithRollBack;
                        return result;
                    }
                }
            }
            // Still Continue when no error matched a patch that resolved it or rolled back.
            return result;
        }

        private void RegisterFailure(FailuresAccessor failuresAccessor, FailureMessageAccessor failureMessage, ConverterResultType resultType)
        {
            if (this.logWarnings || this.converterResults != null)
            {
                string text = null;
                try
                {
                    text = failureMessage.GetDescriptionText();
                }
                catch
                {
                    // If reading the message text throws, the code falls back to a description
                    // looked up by the failure definition id.
                    text = FailureDefinitions.GetDescription(failureMessage.GetFailureDefinitionId());
                }
                // The prefix is the accessor's overall severity, not the severity of this message.
                text = failuresAccessor.GetSeverity().ToString() + "\t" + text;
                // OfType drops ids that resolve to null or to elements other than family
                // instances; the family name comes from the first instance left, or is empty.
                List<FamilyInstance> list = (from item in (from item in failureMessage.GetFailingElementIds()
                                                           select failuresAccessor.GetDocument().GetElement(item)).OfType<FamilyInstance>()
                                    select item).ToList<FamilyInstance>();
                string text2 = (list.Any<FamilyInstance>() ? list.First<FamilyInstance>().Symbol.Family.Name : string.Empty);
                if (this.logWarnings)
                {
                    // Logging takes precedence, so the result is not also added to
                    // converterResults.
                    Logger.write_warning(text + "\t" + text2);
                    return;
                }
                if (this.converterResults != null)
                {
                    this.converterResults.Add(new FamilyConverterResult(resultType, text, text2, list));
                }
            }
        }

        private bool IsPatchedWarning(FailureMessageAccessor failureMessage)
        {
            return failureMessage.GetSeverity() == FailureSeverity.Warning && this.patches.Any(item => item.FailureDefinitionId == failureMessage.GetFailureDefinitionId());
        }
    }
}
