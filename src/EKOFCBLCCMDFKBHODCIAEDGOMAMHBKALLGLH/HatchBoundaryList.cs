namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// The boundary loops of a hatch; starts empty.
    /// </summary>
    public class HatchBoundaryList : IHatchBoundaryList
    {
    }
}
