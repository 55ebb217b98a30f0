using Autodesk.Revit.DB;
using SwitchRangeConfigurator.FailureHandling;

/// <summary>
/// Names a failure definition for the log; hands on to FailureDefinitionIdExtensions.
/// </summary>
public static class LKEMGHLFOBBIHBNBCJEKCFPMGMGBBHMPJDEI
{
	public static string EJJCCBBIAIMMEOBIFKCAHOEKEPHPOAFHPPMD(FailureDefinitionId failureDefinitionId)
	{
		return failureDefinitionId.GetBuiltInFailureName();
	}
}
