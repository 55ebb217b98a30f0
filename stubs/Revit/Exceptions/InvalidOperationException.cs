// Stands in for Revit's API: Autodesk.Revit.Exceptions.InvalidOperationException.
namespace Autodesk.Revit.Exceptions;

public class InvalidOperationException : ApplicationException
{
    public InvalidOperationException() { }
    public InvalidOperationException(string message) : base(message) { }
}
