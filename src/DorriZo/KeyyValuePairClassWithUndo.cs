using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;

namespace DorriZo
{
    /// <summary>
    /// Loads keyed by phase and load classification, under the name the transfer structures use:
    /// a NumericTwoLevelDictionary.
    /// </summary>
    public class KeyyValuePairClassWithUndo<TKey1, TKey2> : NumericTwoLevelDictionary<TKey1, TKey2>
    {
        public double GetSum() => SumAll();
    }
}
