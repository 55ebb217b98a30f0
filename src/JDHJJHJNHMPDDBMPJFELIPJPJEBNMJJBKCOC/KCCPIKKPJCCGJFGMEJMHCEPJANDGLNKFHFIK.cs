namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
    /// <summary>
    /// A logger held by a logger hierarchy.
    /// </summary>
    public interface KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK
    {
    }
}
