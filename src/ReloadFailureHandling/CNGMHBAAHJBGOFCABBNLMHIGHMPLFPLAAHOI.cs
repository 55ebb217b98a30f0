/*
 * Implements a Revit failures preprocessor that records every failure message, deletes warnings
 * whose definition id is in a supplied set, and collects "owned by other" style editing errors
 * separately. FailureData holds each recorded message's description text and failing element ids.
 * Both lists are created on first use and grow with each call, since nothing here clears them.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReloadFailureHandling
{
    public class ReloadFailuresPreprocessor : IFailuresPreprocessor
    {

        /// <summary>
        /// Ids of warnings to suppress, matched by equality in IsWarningToDelete.
        /// </summary>
        IEnumerable<FailureDefinitionId> warningIdsToDelete;
        /// <summary>
        /// Created lazily, so a caller reading it before any failure processing gets an empty list
        /// rather than null.
        /// </summary>
        public List<FailureData> LstFailureDataOwnedByOther => lstFailureDataOwnedByOther ?? (lstFailureDataOwnedByOther = new List<FailureData>());
        public List<FailureData> LstAllFailures => lstAllFailures ?? (lstAllFailures = new List<FailureData>());

        List<FailureData> lstFailureDataOwnedByOther;
        List<FailureData> lstAllFailures;

        public ReloadFailuresPreprocessor(IEnumerable<FailureDefinitionId> warningIds)
        {
            warningIdsToDelete = warningIds;
        }

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            // Captured before warnings are deleted, so this list also contains the warnings
            // removed below.
            LstAllFailures.AddRange(failuresAccessor.GetFailureMessages().Select(f => new FailureData(f.GetDescriptionText(), f.GetFailingElementIds())));

            FailureProcessingResult result = FailureProcessingResult.Continue;

            // Delete the given warnings
            foreach (FailureMessageAccessor warn in failuresAccessor.GetFailureMessages().Where(f => IsWarningToDelete(f)))
            {
                failuresAccessor.DeleteWarning(warn);
            }

            // Collect "Owned By Other" errors
            IEnumerable<FailureMessageAccessor> failures = failuresAccessor.GetFailureMessages(FailureSeverity.Error).Where(item => new[]
            {
                BuiltInFailures.EditingFailures.OwnedByOther,
                BuiltInFailures.EditingFailures.CannotEditEditingElements,
                BuiltInFailures.EditingFailures.BorrowElementsAtRisk
            }.Contains(item.GetFailureDefinitionId()));

            // The query is deferred, so it is evaluated here and again by Any() below.
            foreach (FailureMessageAccessor f in failures)
            {
                LstFailureDataOwnedByOther.Add(new FailureData(f.GetDescriptionText(), f.GetFailingElementIds()));
            }

            if (failures.Any())
            {
                // When any of the three editing errors is present, processing is asked to proceed
                // with commit; otherwise the result stays Continue.
                result = FailureProcessingResult.ProceedWithCommit;
            }

            return result;
        }

        /// <summary>
        /// Only warning-severity messages qualify, so an error with a listed id is never deleted.
        /// </summary>
        private bool IsWarningToDelete(FailureMessageAccessor message) => message.GetSeverity() == FailureSeverity.Warning && warningIdsToDelete.Any(failureDefinitionId => failureDefinitionId == message.GetFailureDefinitionId());
    }

    public class FailureData
    {
        String message;
        ICollection<ElementId> elementIds;

        public String Message
        {
            get { return message; }
            private set { message = value; }
        }

        public ICollection<ElementId> ElemendIds
        {
            get { return elementIds; }
            private set { elementIds = value; }
        }

        public FailureData(String text, ICollection<ElementId> ids)
        {
            Message = text;
            ElemendIds = ids;
        }
    }
}
