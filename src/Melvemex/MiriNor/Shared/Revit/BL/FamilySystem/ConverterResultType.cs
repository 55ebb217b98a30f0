namespace Melvemex.MiriNor.Shared.Revit.BL.FamilySystem
{
    /// <summary>
    /// What a failure preprocessor did with a failure it registered.
    /// </summary>
    public enum ConverterResultType
    {
        RemovedProblemElements,
        ErrorRequiredCaseRepair
    }
}
