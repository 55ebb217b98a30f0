// Stands in for Revit's API: Autodesk.Revit.Exceptions.ApplicationException.
namespace Autodesk.Revit.Exceptions;

public class ApplicationException : System.ApplicationException
{
    public ApplicationException() { }
    public ApplicationException(string message) : base(message) { }
}
