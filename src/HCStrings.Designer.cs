#pragma warning disable 1591

/// <summary>
/// Ids of the HTTP handlers' and their exceptions' texts (ServiceAvailabilityChecker, HttpExceptions), each named by its id: the text facade's data file
/// (HIDBNBGH….TextLookup) takes the keys of its HC texts from here.
/// </summary>
public static class HCStrings
{
    public const int HC_1212350466 = 1212350466;
    public const int HC_1212350467 = 1212350467;
    public const int HC_1212350468 = 1212350468;
    public const int HC_1212350469 = 1212350469;
    public const int HC_1212350470 = 1212350470;
    public const int HC_1212350471 = 1212350471;
    public const int HC_1212350472 = 1212350472;
    public const int HC_1212350473 = 1212350473;
    public const int HC_1212350474 = 1212350474;
    public const int HC_1212350475 = 1212350475;
}
