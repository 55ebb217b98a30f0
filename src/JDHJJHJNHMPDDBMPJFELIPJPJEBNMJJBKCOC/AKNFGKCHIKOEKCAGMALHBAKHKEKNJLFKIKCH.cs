namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
    /// <summary>
    /// A logger held by the internal logger hierarchy.
    /// </summary>
    public interface AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH
    {
    }
}
