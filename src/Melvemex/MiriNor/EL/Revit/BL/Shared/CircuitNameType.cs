namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    /// <summary>
    /// Which circuit value identifies an element's circuit: its number, its name, or both.
    /// </summary>
    public enum CircuitNameType
    {
        CircuitNumber,
        CircuitName,
        CircuitNameAndNumber
    }
}
