using System;

namespace Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem
{
    /// <summary>
    /// How a symbol's device is mounted; a family may allow several, so the values combine.
    /// </summary>
    [Flags]
    public enum EMountingType
    {
        Unknown = 0,
        Free = 1,
        BlindMounted = 2,
        SurfaceMounted = 4,
        CeilingMounted = 8,
        CeilingSupport = 16,
        Suspension = 32,
        ePoint4 = 64,
        ePoint6 = 128,
        eCorner = 256
    }
}
