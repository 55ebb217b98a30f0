namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// Fills in what every analytics record carries before it is sent.
    /// </summary>
    public interface IEntityEnricher
    {
        void Enrich(FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument entity);
    }
}
