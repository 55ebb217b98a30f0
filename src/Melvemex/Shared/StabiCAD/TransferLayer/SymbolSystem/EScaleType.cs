namespace Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem
{
    /// <summary>
    /// Whether a symbol is drawn at the drawing's scale or at a fixed one.
    /// </summary>
    public enum EScaleType
    {
        DrawingScale,
        FixedScale
    }
}
