// Stands in for Revit's API: Autodesk.Revit.Exceptions.ArgumentException.
namespace Autodesk.Revit.Exceptions;

public class ArgumentException : ApplicationException
{
    public ArgumentException() { }
    public ArgumentException(string message) : base(message) { }
}
