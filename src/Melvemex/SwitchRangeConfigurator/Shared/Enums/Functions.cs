using System;

namespace Melvemex.SwitchRangeConfigurator.Shared.Enums
{
    /// <summary>
    /// Functions a gang element carries.
    /// </summary>
    [Flags]
    public enum Functions
    {
        NoFunction = 0,
        Push = 1,
        Power = 2,
        SocketPerilex = 4,
        SocketPerilexTwoPhases = 8,
        RoomTemperatureController = 16,
        ArtificialAnimalTrainer = 32,
        GeneralFunctions = 64,
        Unknown = 128
    }
}
