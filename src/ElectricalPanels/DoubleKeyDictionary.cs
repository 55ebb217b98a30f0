using ElementCounting;

/// <summary>
/// Values of type double keyed by two keys, for example load per phase and load classification.
/// </summary>
public class DoubleKeyDictionary<TKey1, TKey2> : TwoLevelDictionary<TKey1, TKey2, double>
{
}
