namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// Fills in what every analytics record carries before it is sent.
    /// </summary>
    public interface ADGKMKHMKMFDAIPHAHBALOJHDGMCJFCFKLEL
    {
        void BLEBBHNFCLDOJDNGKJHPGAKPODJLEJKCCGEN(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument entity);
    }
}
