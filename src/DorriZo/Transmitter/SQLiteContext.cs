namespace DorriZo.Transmitter
{
    /// <summary>
    /// The base of the contexts that records are kept and enriched in.
    /// </summary>
    internal abstract class SQLiteContext
    {
    }
}
