namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums
{
    /// <summary>
    /// How finishing a placed group ended.
    /// </summary>
    public enum FinalizerResult
    {
        Succeeded,
        Success = Succeeded,
        HostLostDuringSetMountingHeight,
        MovedOutsideFaceBoundary
    }
}
