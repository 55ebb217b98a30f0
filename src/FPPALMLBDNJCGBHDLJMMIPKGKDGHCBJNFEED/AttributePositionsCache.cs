/*
 * Keeps attribute positions grouped by symbol id, compared without regard to case, and picks the
 * stored position that best fits a symbol, an attribute tag and a rotation. The dictionary is
 * built lazily on first access, in one of two ways. It is either copied from the session-wide
 * cache instance, or loaded from the manager for the Rvt platform. When loaded, a copy is also
 * handed to the session instance if this is a different object. UpdateOrInsert drops only this
 * instance's dictionary, so the next lookup rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using Melvemex.Shared.MiriNor.BusinessLayer.SymbolSystem;
using Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem;
using Melvemex.MiriNor.EL.Revit.BL.Shared;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class AttributePositionsCache
    {
        /// <summary>
        /// Chosen at construction; decides whether the lazy build copies the session cache or loads
        /// from the manager.
        /// </summary>
        private FillDalvadorProjectIndependentCachesFromSessionCache fillFromSessionCache;

        private BLELAttributePositionManager attributePositionManager;

        /// <summary>
        /// Null until first use and again after UpdateOrInsert; the Dictionary property rebuilds
        /// it.
        /// </summary>
        private Dictionary<string, List<DTOELAttributePosition>> attributePositions;

        private BLELAttributePositionManager BLELAttributePositionManager
        {
            get
            {
                if ((object)attributePositionManager == null)
                {
                    attributePositionManager = new BLELAttributePositionManager();
                }
                return attributePositionManager;
            }
        }

        private Dictionary<string, List<DTOELAttributePosition>> Dictionary
        {
            get
            {
                if (attributePositions == null)
                {
                    if (fillFromSessionCache == FillDalvadorProjectIndependentCachesFromSessionCache.Yes)
                    {
                        // Reading the session instance's Dictionary runs that instance's own lazy
                        // build if it has none yet. Only the outer dictionary is copied, so both
                        // caches hold the same list objects.
                        attributePositions = new Dictionary<string, List<DTOELAttributePosition>>(SessionCacheAccess.Instance.AttributePositionsCache.Dictionary, System.StringComparer.OrdinalIgnoreCase);
                    }
                    else
                    {
                        attributePositions = new Dictionary<string, List<DTOELAttributePosition>>(System.StringComparer.OrdinalIgnoreCase);
                        // The grouping uses the same case-insensitive comparer as the dictionary.
                        // So "ab" and "AB" end up in one list, and Add meets each key once.
                        foreach (System.Linq.IGrouping<string, DTOELAttributePosition> item in BLELAttributePositionManager.GetByPlatform(EPlatform.Rvt).List.Cast<DTOELAttributePosition>().GroupBy((DTOELAttributePosition item) => item.SymbolId, System.StringComparer.OrdinalIgnoreCase))
                        {
                            attributePositions.Add(item.Key, item.ToList());
                        }
                        // The session instance itself skips this, since its field already holds
                        // the dictionary just built.
                        if ((object)this != SessionCacheAccess.Instance.AttributePositionsCache)
                        {
                            SessionCacheAccess.Instance.AttributePositionsCache.attributePositions = new System.Collections.Generic.Dictionary<string, List<DTOELAttributePosition>>(attributePositions, System.StringComparer.OrdinalIgnoreCase);
                        }
                    }
                }
                return attributePositions;
            }
        }

        public AttributePositionsCache()
        {
            fillFromSessionCache = FillDalvadorProjectIndependentCachesFromSessionCache.No;
        }

        public AttributePositionsCache(FillDalvadorProjectIndependentCachesFromSessionCache fillDalvadorProjectIndependentCachesFromSessionCache)
        {
            fillFromSessionCache = fillDalvadorProjectIndependentCachesFromSessionCache;
        }

        /// <summary>
        /// Returns null when the symbol id is unknown or no entry has the tag.
        /// </summary>
        public DTOELAttributePosition GetClosestAttributePosition(string symbolId, string attributeTag, double rotation)
        {
            rotation = rotation.NormalizeDegrees();
            DTOELAttributePosition result = null;
            if (Dictionary.TryGetValue(symbolId, out List<DTOELAttributePosition> value))
            {
                result = value.Where((DTOELAttributePosition dto) => string.Equals(dto.AttributeTag, attributeTag, StringComparison.OrdinalIgnoreCase)).Select((DTOELAttributePosition dto) =>
                {
                    // IEEERemainder folds the difference into the range -180 to 180. For a stored
                    // 350 and a requested 10, 340 becomes -20, giving a distance of 20.
                    double item = System.Math.Abs(System.Math.IEEERemainder(dto.SymbolRotation - rotation, 360.0));
                    if (item > 180.0)
                    {
                        item = 360.0 - item;
                    }
                    return new System.Tuple<DTOELAttributePosition, double>(dto, item);
                }).OrderBy((System.Tuple<DTOELAttributePosition, double> item) => System.Math.Abs(item.Item2)).ThenBy((System.Tuple<DTOELAttributePosition, double> item) => item.Item1.Status == EStatus.Removed)
                    .FirstOrDefault()
                    ?.Item1;
            }
            return result;
        }

        public DTOELAttributePosition UpdateOrInsert(DTOELAttributePosition attributePosition)
        {
            // Cleared before the write so the next lookup reloads. In Yes mode that reload copies
            // the session cache, which this call leaves unchanged.
            attributePositions = null;
            return BLELAttributePositionManager.UpdateOrInsert(attributePosition);
        }
    }
}
