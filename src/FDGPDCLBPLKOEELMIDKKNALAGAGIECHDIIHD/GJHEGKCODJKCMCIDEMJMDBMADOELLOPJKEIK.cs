namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of a node solver event.
    /// </summary>
    public class GJHEGKCODJKCMCIDEMJMDBMADOELLOPJKEIK : NPCLEPCDHHDNKNFMALIBOFFGCEFDDDBNOGAB
    {
        public System.Collections.Generic.IList<Melvemex.DataAnalytics.Transmitter.Models.ElementModel> Elements { get; set; }

        public string SolutionId { get; set; }
    }
}
