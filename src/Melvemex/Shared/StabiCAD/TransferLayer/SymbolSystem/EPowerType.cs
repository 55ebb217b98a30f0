namespace Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem
{
    /// <summary>
    /// How a symbol is fed: one phase, two, or three (with neutral, star or delta).
    /// </summary>
    public enum EPowerType
    {
        SinglePhase,
        TwoPhase,
        ThreePhase,
        ThreePhaseNeutral,
        ThreePhaseStar,
        ThreePhaseDelta
    }
}
