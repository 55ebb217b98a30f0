namespace Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.SymbolEnums
{
    /// <summary>
    /// The application a symbol belongs to; Unknow asks for the symbols of every application.
    /// </summary>
    public enum BLMApplicationEnum
    {
        BLMApplicationEnumUnknow
    }
}
