namespace Melvemex.SwitchRangeConfigurator.Shared.Enums
{
    /// <summary>
    /// Class of a cover type; its callers only pass it on.
    /// </summary>
    public enum CoverClassType
    {
    }
}
