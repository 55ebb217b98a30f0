namespace Melvemex.MiriNor.EL.Revit.BL.Shared.ErrorHandling
{
    /// <summary>
    /// Outcome of asking the owners of locked elements to give them up.
    /// </summary>
    public enum RelinquishRequest
    {
        Undefined,
        Accept,
        Decline
    }
}
