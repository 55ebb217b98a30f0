namespace DPHPOBMCNBALFJDBCGMKAJDBEKCKEGCDCGPJ
{
    /// <summary>
    /// The repository a logger belongs to.
    /// </summary>
    public interface IBECKFBDDEFDEELEIJHCEDBGNEHBEHMGKGPK
    {
    }
}
