namespace GDDICADHKODBMJKDHDGNOGAODOBINIIGIPAI
{
    /// <summary>
    /// Context of writing an object.
    /// </summary>
    public class ObjectWriterContext
    {
    }
}
