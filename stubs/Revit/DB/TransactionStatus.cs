// Stands in for Revit's API: Autodesk.Revit.DB.TransactionStatus.
namespace Autodesk.Revit.DB;

public enum TransactionStatus { Uninitialized = 0, Started = 1, RolledBack = 2, Committed = 3, Error = 5 }
