// Stands in for Revit's API: Autodesk.Revit.Exceptions.ModificationOutsideTransactionException.
namespace Autodesk.Revit.Exceptions;

public class ModificationOutsideTransactionException : ApplicationException
{
    public ModificationOutsideTransactionException() : base("Attempt to modify the model outside of a transaction.") { }
}
