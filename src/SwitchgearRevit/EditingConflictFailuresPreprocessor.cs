/*
 * Tells Revit how to finish a transaction with editing-conflict errors: any such error forces a
 * rollback, and otherwise processing continues.
 */
using Autodesk.Revit.DB;

namespace SwitchgearRevit
{
	public class EditingConflictFailuresPreprocessor : IFailuresPreprocessor
	{
		public EditingConflictFailuresPreprocessor()
		{
			AddinSession.Instance.EnsureInitialized();
		}

		public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
		{
			FailureProcessingResult failureProcessingResult = FailureProcessingResult.Continue;
			foreach (FailureMessageAccessor item in failuresAccessor.GetFailureMessages(FailureSeverity.Error))
			{
				// One matching error is enough, because later errors that don't match never reset
				// the result to Continue.
				if (item.GetFailureDefinitionId() == BuiltInFailures.EditingFailures.CannotEditEditingElements || item.GetFailureDefinitionId() == BuiltInFailures.EditingFailures.BorrowElementsAtRisk)
				{
					failureProcessingResult = FailureProcessingResult.ProceedWithRollBack;
				}
			}
			return failureProcessingResult;
		}
	}
}
