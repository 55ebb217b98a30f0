namespace Melvemex.SwitchRangeConfigurator.Shared.Enums
{
    /// <summary>
    /// Catalogue category of a function.
    /// </summary>
    public enum FunctionCategory
    {
        Unknown,
        NotSpecified,
        Switch,
        SwitchElectronic,
        SwitchKey,
        SwitchPushButton,
        Dimmer,
        Socket,
        Data,
        JunctionBox,
        RoomTemperatureController,
        KNX,
        FreeAtHome,
        Other
    }
}
