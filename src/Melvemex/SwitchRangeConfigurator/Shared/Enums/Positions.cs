using System;

namespace Melvemex.SwitchRangeConfigurator.Shared.Enums
{
    /// <summary>
    /// Where in a gang something sits; Full covers all three places.
    /// </summary>
    [Flags]
    public enum Positions
    {
        None = 0,
        Left = 1,
        Middle = 2,
        Right = 4,
        Full = Left | Middle | Right
    }
}
