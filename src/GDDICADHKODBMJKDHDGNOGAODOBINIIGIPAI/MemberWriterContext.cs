namespace GDDICADHKODBMJKDHDGNOGAODOBINIIGIPAI
{
    /// <summary>
    /// Context of writing a member.
    /// </summary>
    public class MemberWriterContext
    {
    }
}
