using System;

namespace Melvemex.SwitchRangeConfigurator.Shared.Enums
{
    /// <summary>
    /// Sides of a gang that get a blind cover.
    /// </summary>
    [Flags]
    public enum BlindCoverPositions
    {
        None = 0,
        Left = 1,
        Right = 2
    }
}
