namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Look of a search control: its border colour and icons.
    /// </summary>
    public enum SearchControlStyle
    {
        DalvaDor,
        PaletteCenter,
        PaletteCenterFocused
    }
}
