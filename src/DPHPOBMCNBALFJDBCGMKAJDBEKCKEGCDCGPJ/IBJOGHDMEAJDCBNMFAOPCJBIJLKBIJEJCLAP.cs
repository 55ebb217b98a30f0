namespace DPHPOBMCNBALFJDBCGMKAJDBEKCKEGCDCGPJ
{
    /// <summary>
    /// A logger that a logger factory creates in a repository.
    /// </summary>
    public interface IBJOGHDMEAJDCBNMFAOPCJBIJLKBIJEJCLAP
    {
    }
}
