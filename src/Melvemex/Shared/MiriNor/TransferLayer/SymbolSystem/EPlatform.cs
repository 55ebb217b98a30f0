namespace Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem
{
    /// <summary>
    /// The CAD platform a record is for.
    /// </summary>
    public enum EPlatform
    {
        Rvt
    }
}
