namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Whether a change opens its own transaction (Yes and its other names) or runs inside one
    /// the caller already holds (No and its other names).
    /// </summary>
    public enum NewTransaction
    {
        No = 0,
        NoAction = No,
        Not_Required = No,
        NotRequired = No,
        Never = No,
        DoNotUse = No,
        RequiresExisting = No,
        Yes = 1,
        Do = Yes,
        New = Yes,
        Always = Yes,
        Required = Yes,
        StartTransaction = Yes,
        NecessaryTransaction = Yes,
        SuccessOrClear = Yes,
        WithinFamilyDocument = Yes,
        Temporary = Yes,
        Global = Yes
    }
}
