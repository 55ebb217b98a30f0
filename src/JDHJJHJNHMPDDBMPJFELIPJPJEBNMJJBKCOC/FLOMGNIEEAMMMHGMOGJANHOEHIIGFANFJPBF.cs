namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
    /// <summary>
    /// The appenders of a logger hierarchy.
    /// </summary>
    public interface FLOMGNIEEAMMMHGMOGJANHOEHIIGFANFJPBF
    {
    }
}
