/*
 * Keeps a case-insensitive dictionary of symbol definitions keyed by name, filled on the first
 * lookup and cleared by Reset. With the flag Yes, an instance copies the session cache's
 * dictionary, which makes the session instance load first if it has not yet. With No, it queries
 * the symbol manager for the unknown application value. If it is not the session instance, it also
 * replaces the session's dictionary with a copy. Name lookups go straight to the key, while the
 * two family lookups scan every entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.SymbolEnums;
using Melvemex.MiriNor.EL.Revit.BL.Shared;

namespace Melvemex.Revit.Utilities.Cache
{
    public class SymbolDefinitionCache
    {
        /// <summary>
        /// Fixed at construction; it decides only where the first load after construction or Reset
        /// gets its data.
        /// </summary>
        private readonly FillDalvadorProjectIndependentCachesFromSessionCache
            _fillDalvadorProjectIndependentCachesFromSessionCache;

        private Dictionary<string, DTOELSymbol> _allSupportedStabiCADSymbols;

        /// <summary>
        /// SessionCache builds its own instance this way, so the session instance's first load
        /// always queries the manager.
        /// </summary>
        public SymbolDefinitionCache()
        {
            _fillDalvadorProjectIndependentCachesFromSessionCache =
                FillDalvadorProjectIndependentCachesFromSessionCache.No;
        }

        public SymbolDefinitionCache(
            FillDalvadorProjectIndependentCachesFromSessionCache fillDalvadorProjectIndependentCachesFromSessionCache)
        {
            _fillDalvadorProjectIndependentCachesFromSessionCache =
                fillDalvadorProjectIndependentCachesFromSessionCache;
        }

        /// <summary>
        /// Clears only this instance; with Yes, the next load copies whatever the session
        /// dictionary holds at that time.
        /// </summary>
        public void Reset()
        {
            _allSupportedStabiCADSymbols = null;
        }

        private Dictionary<string, DTOELSymbol> Dictionary
        {
            get
            {
                if (_allSupportedStabiCADSymbols == null)
                {
                    if (_fillDalvadorProjectIndependentCachesFromSessionCache ==
                        FillDalvadorProjectIndependentCachesFromSessionCache.Yes)
                    {
                        // Copies rather than shares the session dictionary, so resetting or
                        // reloading either one leaves the other unchanged.
                        _allSupportedStabiCADSymbols =
                            new Dictionary<string, DTOELSymbol>(SessionCache.Instance.SymbolDefinitionCache.Dictionary,
                                StringComparer.OrdinalIgnoreCase);
                    }
                    else
                    {
                        _allSupportedStabiCADSymbols = new Dictionary<string, DTOELSymbol>(StringComparer.OrdinalIgnoreCase);

                        foreach (DTOELSymbol dtoelSymbol in
                            new BLELSymbolManager()
                                .GetByApplication(BLMApplicationEnum.BLMApplicationEnumUnknow).List.Cast<DTOELSymbol>())
                        {
                            // Names must be unique ignoring case; Add throws ArgumentException on
                            // a duplicate.
                            _allSupportedStabiCADSymbols.Add(dtoelSymbol.Name, dtoelSymbol);
                        }

                        // Replaces any dictionary the session already had, so instances created
                        // later with Yes copy this fresh load.
                        if (this != SessionCache.Instance.SymbolDefinitionCache)
                        {
                            SessionCache.Instance.SymbolDefinitionCache._allSupportedStabiCADSymbols =
                                new Dictionary<string, DTOELSymbol>(_allSupportedStabiCADSymbols,
                                    StringComparer.OrdinalIgnoreCase);
                        }
                    }
                }

                return _allSupportedStabiCADSymbols;
            }
        }

        #region Methoden

        /// <summary>
        /// Sucht in der Liste der Symbole nach dem übergebenen StabiCAD-Symbol. 
        /// </summary>
        /// <param name="key">z.B. STB3Symbol</param>
        public DTOELSymbol GetByName(string key)
        {
            DTOELSymbol dtoelSymbol = null;

            // A null or empty key returns null without reading Dictionary, so it never triggers a
            // load.
            if (!String.IsNullOrEmpty(key))
            {
                Dictionary.TryGetValue(key, out dtoelSymbol);
            }

            return dtoelSymbol;
        }

        /// <summary>
        /// Sucht in der Liste der Symbol-Definitionen nach der ersten Symbol-Definition, die für die angegebene
        /// nicht hostende Familie (hier: Symbol) angegeben ist. 
        /// </summary>
        /// <param name="notHostedFamilyForested">z.B. STB_EL-Symbol-2_Q25-Sprungverteiler-1f</param>
        public DTOELSymbol GetByNotHostedFamily(string notHostedFamilyForested)
        {
            // Scans entries in enumeration order and returns the first whose NotHostedFamily
            // matches ignoring case. With no match, FirstOrDefault yields a default KeyValuePair
            // whose Value is null.
            return Dictionary.FirstOrDefault(item =>
                string.Equals(item.Value.NotHostedFamily, notHostedFamilyForested,
                    StringComparison.OrdinalIgnoreCase)).Value;
        }

        /// <summary>
        /// Sucht in der Liste der Symbol-Definitionen nach der ersten Symbol-Definition, die für die angegebene
        /// Face-Family (hier: Symbol) angegeben ist. 
        /// </summary>
        /// <param name="faceBasedFamiliy">z.B. STB_EL-Abzw-APl-ET</param>
        public DTOELSymbol GetByFaceBasedFamily(string faceBasedFamiliy)
        {
            // Same scan on FaceBasedFamily; when several symbols share a family, the first one in
            // enumeration order wins.
            return Dictionary.FirstOrDefault(item =>
                string.Equals(item.Value.FaceBasedFamily, faceBasedFamiliy,
                    StringComparison.OrdinalIgnoreCase)).Value;
        }

        #endregion
    }
}
