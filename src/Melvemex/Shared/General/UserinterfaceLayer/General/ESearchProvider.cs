namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Where a search control sends its search text.
    /// </summary>
    public enum ESearchProvider
    {
        MirinorHelp,
        Bimme
    }
}
