/*
 * Defines three constant identifiers tagged 'R','R', which is 0x5252 in the upper 16 bits,
 * numbered 1 to 3.
 */
using System.Resources;

namespace ALCS.RR1
{
    public static class RRStrings
    {
        /// <summary>
        /// This value works out to 0x52520001.
        /// </summary>
        public const int RR_CANNOT_CREATE_ANYMORE_TABS = (int)'R' << 24 | (int)'R' << 16 | 1;
        public const int RR_CANNOT_CREATE_ANYMORE_TABS_AND_PANELS = (int)'R' << 24 | (int)'R' << 16 | 2;
        public const int RR_CANNOT_CREATE_PANEL_IN_DESIRED_TAB = (int)'R' << 24 | (int)'R' << 16 | 3;

    }
}
