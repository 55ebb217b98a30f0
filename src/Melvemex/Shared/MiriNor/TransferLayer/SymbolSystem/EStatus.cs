namespace Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem
{
    /// <summary>
    /// A record's state: kept, or marked removed.
    /// </summary>
    public enum EStatus
    {
        Active,
        Removed
    }
}
