/*
 * Lets a transaction commit past group errors whose single resolution deletes old group instances,
 * recording each such group's type id and member ids before the resolution runs. Revit calls
 * PreprocessFailures during commit. Afterwards the caller can run RestoreGroups to regroup the
 * recorded members and DeleteUnusedGroupTypes to remove recorded types that have no groups left.
 * Nothing in the class clears the two lists, so they accumulate over every commit this instance
 * handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;

#nullable enable

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class GroupFailuresPreprocessor : IFailuresPreprocessor
    {
        private Document m_document;
        /// <summary>
        /// Filled in step, one entry per recorded group, so index i of both lists describes the
        /// same group. Type ids repeat when several groups of one type fail.
        /// </summary>
        private List<ElementId> m_lstGroupTypeIds;
        private List<IList<ElementId>> m_lstGroupMemberIds;

        public GroupFailuresPreprocessor(Document document)
        {
            m_lstGroupTypeIds = new List<ElementId>();
            m_lstGroupMemberIds = new List<IList<ElementId>>();
            m_document = document;
        }


        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            // Stays Continue unless a matching group error is resolved. A single match makes the
            // whole call return ProceedWithCommit, even if other errors were only logged.
            FailureProcessingResult result = FailureProcessingResult.Continue;
            IList<FailureMessageAccessor> failureMessages = failuresAccessor.GetFailureMessages();
            foreach (FailureMessageAccessor failureMessage in failureMessages)
            {
                if (failureMessage.GetSeverity() == FailureSeverity.Error)
                {
                    // All five conditions must hold. The caption is compared as text ignoring
                    // case, so any other caption falls through to the log branch.
                    if (failureMessage.GetFailureDefinitionId() == BuiltInFailures.GroupFailures.AtomViolationWhenMultiPlacedInstances
                        && failureMessage.HasResolutions()
                        && failureMessage.GetNumberOfResolutions() == 1
                        && failureMessage.GetCurrentResolutionType() == FailureResolutionType.DeleteElements
                        && string.Equals(failureMessage.GetDefaultResolutionCaption(), "Delete Old Group instances", StringComparison.OrdinalIgnoreCase))
                    {
                        // Every failing element that is a Group is recorded; there may be several
                        // or none.
                        foreach (Group group in failureMessage.GetFailingElementIds().Select(item => failuresAccessor.GetDocument().GetElement(item)).OfType<Group>().ToList())
                        {
                            m_lstGroupTypeIds.Add(group.GetTypeId());
                            m_lstGroupMemberIds.Add(group.GetMemberIds());
                        }
                        // This applies the current DeleteElements resolution, so the groups must
                        // be read before this call.
                        failuresAccessor.ResolveFailure(failureMessage);
                        result = FailureProcessingResult.ProceedWithCommit;
                    }
                    else
                    {
                        Logger.write_error(GetType().Name + "No group restored from failure: " + FailureDefinitionNames.GetBuiltInFailureName(failureMessage.GetFailureDefinitionId()));
                    }
                }
                else if (failureMessage.GetSeverity() == FailureSeverity.Warning)
                {
                    // Only this warning is removed; all other warnings are left for Revit's normal
                    // handling.
                    if (failureMessage.GetFailureDefinitionId() == BuiltInFailures.GroupFailures.AtomViolationWhenOnePlaceInstance)
                    {
                        failuresAccessor.DeleteWarning(failureMessage);
                    }
                }
                
            }
            return result;
        }

        /// <summary>
        /// Each recorded member list becomes a new group in its own transaction, through
        /// FamilyCreate in a family document and Create otherwise. The recorded type ids are not
        /// used here.
        /// </summary>
        public void RestoreGroups()
        {
            foreach (var elementIds in m_lstGroupMemberIds)
            {
                TransactionHelper.Do<Group>(m_document, NewTransaction.New, () =>
                {
                    Group group = null;
                    if (m_document.IsFamilyDocument)
                    {
                        group = m_document.FamilyCreate.NewGroup(elementIds);
                    }
                    else
                        group = m_document.Create.NewGroup(elementIds);
                    return group;
                });
            }
        }

        /// <summary>
        /// A recorded type is deleted in its own transaction only if its id still resolves to a
        /// GroupType with zero placed groups.
        /// </summary>
        public void DeleteUnusedGroupTypes()
        {
            foreach (var item in m_lstGroupTypeIds)
            {
                if (m_document.GetElement(item) is GroupType groupType)
                {
                    if (groupType.Groups.Size == 0)
                    {
                        TransactionHelper.Do(m_document, NewTransaction.New, () =>
                        {
                            m_document.Delete(groupType.Id);
                        });
                    }
                }
            }
        }
    }
}
