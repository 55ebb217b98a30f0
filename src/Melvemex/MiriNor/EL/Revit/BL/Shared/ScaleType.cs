namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    /// <summary>
    /// How a symbol is scaled in a view: with the drawing, at a fixed size, or as a fluorescent tube.
    /// </summary>
    public enum ScaleType
    {
        DrawingScale,
        FixedScale,
        Fluorescent
    }
}
