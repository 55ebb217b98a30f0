using System;

namespace Melvemex.SwitchRangeConfigurator.Shared.Enums
{
    /// <summary>
    /// How a switch range runs on the wall.
    /// </summary>
    [Flags]
    public enum ElementOrientations
    {
        Horizontal = 1,
        Vertical = 2
    }
}
