namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
    /// <summary>
    /// The appenders of the internal logger hierarchy.
    /// </summary>
    public interface MBJFMEPCPJHGDOAHAPGFMNPJIJEMIDHJKPFD
    {
    }
}
