// Stands in for Revit's API: Autodesk.Revit.DB.FailureProcessingResult.
namespace Autodesk.Revit.DB;

public enum FailureProcessingResult { Continue, ProceedWithRollBack, ProceedWithCommit }
