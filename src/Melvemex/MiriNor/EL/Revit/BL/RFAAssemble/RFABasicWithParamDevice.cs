namespace Melvemex.MiriNor.EL.Revit.BL.RFAAssemble
{
    /// <summary>
    /// Base of the rfa name lists of one device symbol.
    /// </summary>
    public abstract class RFABasicWithParamDevice : RFABasic
    {
    }
}
