namespace DPHPOBMCNBALFJDBCGMKAJDBEKCKEGCDCGPJ
{
    /// <summary>
    /// The repository an internal logger belongs to.
    /// </summary>
    public interface KFHHACCMMHKJPOBOILOPNMMIBBLPCFLPHMJC
    {
    }
}
