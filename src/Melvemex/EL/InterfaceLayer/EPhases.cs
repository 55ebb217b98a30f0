namespace Melvemex.EL.InterfaceLayer
{
    /// <summary>
    /// Phase conductors; the value is the phase index (1 to 3).
    /// </summary>
    public enum EPhases
    {
        L1 = 1,
        L2 = 2,
        L3 = 3
    }
}
