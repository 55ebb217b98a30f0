namespace Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem
{
    /// <summary>
    /// The phase a load is put on.
    /// </summary>
    public enum EPhaseDistribution
    {
        L1,
        L2,
        L3
    }
}
