namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// The curves of a symbol geometry or of a solid's end plane; starts empty.
    /// </summary>
    public class CurveCollection : ICurveCollection
    {
    }
}
