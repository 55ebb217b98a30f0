namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Kind of hatch fill; a new hatch keeps the default value until set.
    /// </summary>
    public enum EHatchType
    {
    }
}
