// Revit's API is single-threaded, and so is the code on it: Transactions.DocumentTransactionManager
// keeps its per-document managers in one unlocked map. Tests that run transactions must not run
// side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
