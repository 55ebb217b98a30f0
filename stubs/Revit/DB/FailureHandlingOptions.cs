// Stands in for Revit's API: Autodesk.Revit.DB.FailureHandlingOptions.
namespace Autodesk.Revit.DB;

public class FailureHandlingOptions
{
    internal IFailuresPreprocessor Preprocessor { get; private set; }
    public bool ClearAfterRollback { get; private set; }
    public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) { Preprocessor = preprocessor; return this; }
    public FailureHandlingOptions SetClearAfterRollback(bool clearAfterRollback) { ClearAfterRollback = clearAfterRollback; return this; }
}
