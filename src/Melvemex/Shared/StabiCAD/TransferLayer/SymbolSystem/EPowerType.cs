namespace Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem
{
    /// <summary>
    /// How a symbol is fed: one phase, two, or three (with neutral, star or delta); the members
    /// after those are the load types that DorriZo's demand factors read.
    /// </summary>
    public enum EPowerType
    {
        SinglePhase,
        TwoPhase,
        ThreePhase,
        ThreePhaseNeutral,
        ThreePhaseStar,
        ThreePhaseDelta,
        Cooling,
        Fire_Fighting,
        Heating,
        Lighting,
        Other,
        Process,
        Receptacle,
        Ventilation,
        XCellSafetyPower,
        Mixed,
        XCellUPS,
        ChargingStation,
        CW_Emergency_Battery_Supplied,
        Combined,
        UserDefinedEletricalLoad
    }
}
