using System.Collections.Generic;
using System.Linq;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Helpers
{
    /// <summary>
    /// How a configuration's cover and insert share a gang (widths in millimetres): a cover
    /// narrower than the gang splits it into two halves, an insert narrower than its cover splits
    /// the cover, and what does neither takes both columns.
    /// </summary>
    public static class CoverHelper
    {
        public static bool CanCoverSplitTheGang(DTOConfiguration configuration, decimal gangWidth)
        {
            return configuration.Cover != null && configuration.Cover.Width < gangWidth;
        }

        public static bool CanCoverSplitTheGang(DTOConfiguration configuration, Positions position, decimal gangWidth)
        {
            return CanCoverSplitTheGang(configuration, gangWidth) && FitsPosition(configuration.Cover.Position, position);
        }

        public static bool CanInsertSplitTheGang(decimal coverWidth, decimal insertWidth, Positions insertPosition)
        {
            return insertPosition != Positions.None && insertWidth > 0m && insertWidth < coverWidth;
        }

        public static bool CanInsertSplitTheGang(DTOConfiguration configuration, Positions position, decimal gangWidth)
        {
            return configuration.Cover != null && configuration.Insert != null && configuration.Cover.Width >= gangWidth
                && CanInsertSplitTheGang(configuration.Cover.Width, configuration.Insert.Width, configuration.Insert.Position)
                && FitsPosition(configuration.Insert.Position, position);
        }

        /// <summary>
        /// A full-width cover holding two inserts side by side.
        /// </summary>
        public static bool IsInTwoColumsString(decimal gangWidth, decimal coverWidth, decimal insertWidth)
        {
            return coverWidth >= gangWidth && insertWidth > 0m && insertWidth * 2 <= coverWidth;
        }

        /// <summary>
        /// A configuration that takes both columns of the gang: neither its cover nor its insert
        /// splits it.
        /// </summary>
        public static bool IsInTwoColumsString(DTOConfiguration configuration, decimal gangWidth, string frameFamilyName)
        {
            return !CanCoverSplitTheGang(configuration, gangWidth)
                && !IsInTwoColumsString(gangWidth, configuration.Cover?.Width ?? 0m, configuration.Insert?.Width ?? 0m)
                && !CanInsertSplitTheGang(configuration.Cover?.Width ?? 0m, configuration.Insert?.Width ?? 0m, configuration.Insert?.Position ?? Positions.None);
        }

        /// <summary>
        /// A cover made for one side of the gang, placed on that side.
        /// </summary>
        public static bool IsInWallCoverString(DTOConfiguration configuration, Positions position)
        {
            return configuration.Cover != null && configuration.Cover.Position != Positions.None
                && configuration.Cover.Position != Positions.Full && configuration.Cover.Position == position;
        }

        /// <summary>
        /// Configurations whose insert has the given insert's width and fits the given half of a
        /// full-width cover.
        /// </summary>
        public static List<DTOConfiguration> FilterByInsertWithCoverWidth(List<DTOConfiguration> configurations, Positions position, DTOInsert insert, decimal gangWidth)
        {
            return configurations.Where(item => item.Insert != null && item.Insert.Width == insert.Width
                && IsInTwoColumsString(gangWidth, item.Cover.Width, item.Insert.Width) && FitsPosition(item.Insert.Position, position)).ToList();
        }

        /// <summary>
        /// Configurations with a cover of the given cover's width, so they fill the rest of it.
        /// </summary>
        public static List<DTOConfiguration> FilterByDifferenceWideString(List<DTOConfiguration> configurations, DTOCover cover)
        {
            return configurations.Where(item => item.Cover != null && item.Cover.Width == cover.Width).ToList();
        }

        /// <summary>
        /// Configurations whose insert is one the given configuration's insert can sit beside.
        /// </summary>
        public static List<DTOConfiguration> FilterByInsert(List<DTOConfiguration> configurations, DTOConfiguration configuration)
        {
            return configurations.Where(item => item.Insert != null && configuration.Insert.PossibleInsertsGTIN.Contains(item.Insert.GTIN)).ToList();
        }

        private static bool FitsPosition(Positions partPosition, Positions position)
        {
            return position == Positions.Full || partPosition == Positions.None || partPosition == position;
        }
    }
}
