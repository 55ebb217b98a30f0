// Stands in for Revit's API: Autodesk.Revit.Exceptions.OperationCanceledException.
namespace Autodesk.Revit.Exceptions;

public class OperationCanceledException : ApplicationException
{
    public OperationCanceledException() : base("The user aborted the pick operation.") { }
}
