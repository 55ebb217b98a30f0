using Autodesk.Revit.DB;
using SwitchRangeConfigurator.FailureHandling;

/// <summary>
/// Names a failure definition for the log; hands on to FailureDefinitionIdExtensions.
/// </summary>
public static class FailureDefinitionNames
{
	public static string GetBuiltInFailureName(FailureDefinitionId failureDefinitionId)
	{
		return failureDefinitionId.GetBuiltInFailureName();
	}
}
