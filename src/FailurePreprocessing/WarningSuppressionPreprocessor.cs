/*
 * Deletes listed Revit warnings when a transaction's failures are processed, and records each one
 * first. PreprocessFailures selects warning-severity messages whose definition id is in the list,
 * passes each to RegisterWarning, and then deletes it. It always returns Continue and leaves
 * errors untouched. RegisterWarning writes to the log when logWarnings is set; otherwise it adds a
 * RemovedProblemElements result to converterResults. It does nothing when neither is set.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.FamilySystem;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using System.Collections.Generic;
using System.Linq;

namespace FailurePreprocessing
{
    /// <summary>
    /// A class that for internal use, which can be used to suppress listed warnings in Revit. (class for internal use)
    /// </summary>
    public class WarningSuppressionPreprocessor : IFailuresPreprocessor
    {
        private bool logWarnings = false;
        private FamilyConverterResults converterResults = null;
        /// <summary>
        /// The constructors take a snapshot of this with ToList, so later changes to the caller's
        /// sequence do not affect which warnings are suppressed.
        /// </summary>
        private IEnumerable<FailureDefinitionId> failureDefinitionIds;

        public WarningSuppressionPreprocessor(IEnumerable<FailureDefinitionId> failureDefinitionIds)
        {
            this.failureDefinitionIds = failureDefinitionIds.ToList();
        }

        public WarningSuppressionPreprocessor(IEnumerable<FailureDefinitionId> failureDefinitionIds, bool logWarnings)
        {
            this.logWarnings = logWarnings;
            this.failureDefinitionIds = failureDefinitionIds.ToList();
        }

        /// <summary>
        /// Chains to the single-argument constructor and leaves logWarnings false, so this instance
        /// reports only into converterResults.
        /// </summary>
        public WarningSuppressionPreprocessor(IEnumerable<FailureDefinitionId> failureDefinitionIds, FamilyConverterResults converterResults) : this(failureDefinitionIds)
        {
            this.converterResults = converterResults;
        }

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            FailureProcessingResult result = FailureProcessingResult.Continue;
            foreach (FailureMessageAccessor warning in from message in failuresAccessor.GetFailureMessages()
                                                       where this.IsSuppressedWarning(message)
                                                       select message)
            {
                this.RegisterWarning(failuresAccessor, warning);
                failuresAccessor.DeleteWarning(warning);
            }
            return result;
        }

        private void RegisterWarning(FailuresAccessor failuresAccessor, FailureMessageAccessor failureMessage)
        {
            if (this.logWarnings || this.converterResults != null)
            {
                string text = null;
                try
                {
                    // If reading the message text throws, the catch block uses a description
                    // looked up by the definition id.
                    text = failureMessage.GetDescriptionText();
                }
                catch
                {
                    text = FailureDefinitions.GetDescription(failureMessage.GetFailureDefinitionId());
                }
                // The text becomes the accessor's overall severity, a tab, then the description;
                // the family name is appended after another tab when logging.
                text = failuresAccessor.GetSeverity().ToString() + "\t" + text;
                // OfType drops failing ids that resolve to null or to non-FamilyInstance elements;
                // the first remaining instance supplies the family name, otherwise the name is
                // empty.
                List<FamilyInstance> list = (from item in (from item in failureMessage.GetFailingElementIds()
                                                           select failuresAccessor.GetDocument().GetElement(item)).OfType<FamilyInstance>()
                                    select item).ToList<FamilyInstance>();
                string text2 = (list.Any<FamilyInstance>() ? list.First<FamilyInstance>().Symbol.Family.Name : string.Empty);
                if (this.logWarnings)
                {
                    Logger.write_warning(text + "\t" + text2);
                    return;
                }
                if (this.converterResults != null)
                {
                    // Every suppressed warning is reported as RemovedProblemElements, together
                    // with all of its failing family instances.
                    this.converterResults.Add(new FamilyConverterResult(ConverterResultType.RemovedProblemElements, text, text2, list));
                }
            }
        }

        private bool IsSuppressedWarning(FailureMessageAccessor failureMessage)
        {
            // A message matches by equality of its definition id against any listed id; an empty
            // list suppresses nothing.
            return failureMessage.GetSeverity() == FailureSeverity.Warning && this.failureDefinitionIds.Any(failureDefinitionId => failureDefinitionId == failureMessage.GetFailureDefinitionId());
        }
    }
}
