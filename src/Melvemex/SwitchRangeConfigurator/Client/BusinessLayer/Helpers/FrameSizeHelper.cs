using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Helpers
{
    /// <summary>
    /// Whether a function group's cover and insert fill a frame's gang (widths in millimetres).
    /// </summary>
    public static class FrameSizeHelper
    {
        /// <summary>
        /// The part that sets the group's width (the insert where it splits the cover, else the
        /// cover) is as wide as the gang.
        /// </summary>
        public static bool MatchesGangWidth(decimal gangWidth, decimal coverWidth, decimal insertWidth, Positions insertPosition)
        {
            return (CoverHelper.CanInsertSplitTheGang(coverWidth, insertWidth, insertPosition) ? insertWidth : coverWidth) == gangWidth;
        }

        /// <summary>
        /// The insert fills exactly one half of its cover.
        /// </summary>
        public static bool ExactlyMatchesFrame(decimal coverWidth, decimal insertWidth, Positions insertPosition)
        {
            return insertPosition != Positions.None && insertWidth * 2 == coverWidth;
        }

        /// <summary>
        /// The cover is as wide as the gang and its insert fills one half of it.
        /// </summary>
        public static bool ExactlyMatchesFrameLastElement(decimal gangWidth, decimal coverWidth, decimal insertWidth)
        {
            return coverWidth == gangWidth && insertWidth * 2 == gangWidth;
        }
    }
}
