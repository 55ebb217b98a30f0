// Stands in for Revit's API: Autodesk.Revit.Exceptions.ArgumentNullException.
namespace Autodesk.Revit.Exceptions;

public class ArgumentNullException : ApplicationException
{
    public ArgumentNullException() { }
    public ArgumentNullException(string message) : base(message) { }
}
