#pragma warning disable 1591

/// <summary>
/// Ids of RibbonPanelManager's texts, each named by its id: the text facade's data file
/// (HIDBNBGH….TextLookup) takes the keys of its RR texts from here.
/// </summary>
public static class RRStrings
{
    public const int RR_1381105665 = 1381105665;
    public const int RR_1381105666 = 1381105666;
    public const int RR_1381105667 = 1381105667;
}
