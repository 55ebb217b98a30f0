/*
 * Suppresses selected Revit warnings while a transaction's failures are processed. Each warning
 * whose definition id is in the configured list is logged as an error, with its severity,
 * description and the family name of a failing family instance, and is then deleted. If a deleted
 * warning is the instance-outside-face-boundary failure, a flag is set and Revit is asked to roll
 * the transaction back. Callers can read MovedOutsideFaceBoundary afterwards, and None suppresses
 * nothing.
 */
using Autodesk.Revit.DB;
using CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB;
using System.Collections.Generic;
using System.Linq;

namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
	public class FailuresPreprocessor : IFailuresPreprocessor
	{
		private readonly IEnumerable<FailureDefinitionId> suppressedFailureIds;

		private bool movedOutsideFaceBoundary;

		public bool MovedOutsideFaceBoundary
		{
			get
			{
				return movedOutsideFaceBoundary;
			}
			private set
			{
				movedOutsideFaceBoundary = value;
			}
		}

		public static FailuresPreprocessor None
		{
			get
			{
				return new FailuresPreprocessor(new List<FailureDefinitionId>(0));
			}
		}

		public FailuresPreprocessor(IEnumerable<FailureDefinitionId> failureIds)
		{
			// ToList copies the ids, so later changes to the caller's sequence do not change which
			// warnings match.
			suppressedFailureIds = failureIds.ToList();
		}

		public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
		{
			// Once set to rollback, later matched warnings never reset this to Continue.
			FailureProcessingResult result = FailureProcessingResult.Continue;
			foreach (FailureMessageAccessor item in failuresAccessor.GetFailureMessages().Where(IsSuppressedWarning))
			{
				LogFailure(failuresAccessor, item);
				if (item.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.InstOutsideFaceBoundary)
				{
					MovedOutsideFaceBoundary = true;
					result = FailureProcessingResult.ProceedWithRollBack;
				}
				// Errors and unlisted warnings are left in place.
				failuresAccessor.DeleteWarning(item);
			}
			return result;
		}

		private void LogFailure(FailuresAccessor failuresAccessor, FailureMessageAccessor failureMessage)
		{
			string text;
			try
			{
				text = failureMessage.GetDescriptionText();
			}
			catch
			{
				// Falls back to the built-in failure's name when the description cannot be read.
				text = FailureDefinitionNames.GetBuiltInFailureName(failureMessage.GetFailureDefinitionId());
			}
			text = string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7494), failuresAccessor.GetSeverity(), text);
			List<FamilyInstance> list = (from item in failureMessage.GetFailingElementIds()
			select failuresAccessor.GetDocument().GetElement(item)).OfType<FamilyInstance>().ToList();
			// An empty name is logged when no failing element is a family instance.
			string arg = list.Any() ? list.First().Symbol.Family.Name : string.Empty;
			LogFacade.CurrentLogger.Error(string.Empty, text + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4182) + arg);
		}

		private bool IsSuppressedWarning(FailureMessageAccessor failureMessage)
		{
			// An error whose id is in the list is still not suppressed, because only warnings
			// match.
			return failureMessage.GetSeverity() == FailureSeverity.Warning && suppressedFailureIds.Any((FailureDefinitionId failureDefinitionId) => failureDefinitionId == failureMessage.GetFailureDefinitionId());
		}
	}
}
