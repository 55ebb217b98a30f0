namespace Melvemex.SwitchRangeConfigurator.Shared.Enums
{
    /// <summary>
    /// Kind of wall a switch range is placed in.
    /// </summary>
    public enum WallType
    {
        Unknown
    }
}
