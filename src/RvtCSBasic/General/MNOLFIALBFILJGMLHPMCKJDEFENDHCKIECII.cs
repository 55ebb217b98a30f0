using System;
using System.Collections.Generic;
using RvtCSBasic.General;

/// <summary>
/// The sequence helpers under the names the circuit code uses: hand on to IEnumerableExtensions.
/// </summary>
public static class MNOLFIALBFILJGMLHPMCKJDEFENDHCKIECII
{
    public static void HPELNFCCCNEDJGBNEJNBBANLCMPPJOMPDOJI<TSource>(IEnumerable<TSource> source, Action<TSource> action) => source.ForEach(action);

    public static bool OMBGLMHOLFMNPELCJMNLLFNHPEJHINLMFEKO<TSource>(IEnumerable<TSource> source) => source.HasSingleItem();

    /// <summary>The sequence with the item put in front.</summary>
    public static IEnumerable<TSource> LHEGMECKKEAOELLIPHLOBMGGPNOBFBMIGHDM<TSource>(IEnumerable<TSource> source, TSource item) => System.Linq.Enumerable.Prepend(source, item);
}
