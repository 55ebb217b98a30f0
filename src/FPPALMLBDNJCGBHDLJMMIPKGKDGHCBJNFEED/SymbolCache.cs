/*
 * Lazily creates one shared cache that maps symbol id strings to
 * JFJHJDDANINEEJOPJDJMDFJFPAOGMNDKEFCG objects, matching ids without regard to case. Each object
 * is built on its first request, and later Get calls with an equal id return that same object.
 */
using System;
using System.Collections.Generic;
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class SymbolCache
    {
        private static SymbolCache instance;
        private Dictionary<string, JFJHJDDANINEEJOPJDJMDFJFPAOGMNDKEFCG> dictionary;
        public static SymbolCache Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SymbolCache();
                }
                return instance;
            }
        }
        private Dictionary<string, JFJHJDDANINEEJOPJDJMDFJFPAOGMNDKEFCG> Dictionary
        {
            get
            {
                if (dictionary == null)
                {
                    dictionary = new Dictionary<string, JFJHJDDANINEEJOPJDJMDFJFPAOGMNDKEFCG>(StringComparer.OrdinalIgnoreCase);
                }
                return dictionary;
            }
        }
        static SymbolCache()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        private SymbolCache()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        public JFJHJDDANINEEJOPJDJMDFJFPAOGMNDKEFCG Get(string strSymbolId)
        {
            JFJHJDDANINEEJOPJDJMDFJFPAOGMNDKEFCG symbol = null;
            // The dictionary uses OrdinalIgnoreCase, so "abc" and "ABC" share one entry, and that
            // object is built from whichever spelling arrived first. A null id throws from
            // TryGetValue.
            if (!Dictionary.TryGetValue(strSymbolId, out symbol))
            {
                symbol = new JFJHJDDANINEEJOPJDJMDFJFPAOGMNDKEFCG(strSymbolId);
                Dictionary.Add(strSymbolId, symbol);
            }
            return symbol;
        }
    }
}
