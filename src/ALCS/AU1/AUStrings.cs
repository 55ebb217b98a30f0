/*
 * Defines constant integer identifiers that each pack a two-character tag and a sequence number
 * into one int: the tag's characters fill the top two bytes and the number fills the low 16 bits.
 * Shift binds tighter than bitwise or, so each expression reads as ('A' << 24) | ('U' << 16) | n.
 */
using System.Resources;

namespace ALCS.AU1
{
    public static class AUStrings
    {
        /// <summary>
        /// 'A' is 0x41 and 'U' is 0x55, so this value is 0x41550001, and each later constant
        /// differs only in its low bits.
        /// </summary>
        public const int AU_CHECKING_FOR_UPDATE_IN_PROGRESS = (int)'A' << 24 | (int)'U' << 16 | 1;
        public const int AU_APPS_UPDATE_DIALOG_CAPTION = (int)'A' << 24 | (int)'U' << 16 | 2;
        public const int AU_MANDATORY_UPDATE_AVAILABLE = (int)'A' << 24 | (int)'U' << 16 | 3;
        public const int AU_MESSAGEBOX_ERROR = (int)'A' << 24 | (int)'U' << 16 | 4;
        public const int AU_CANCEL = (int)'A' << 24 | (int)'U' << 16 | 5;
        public const int AU_INFO_VERSIONS = (int)'A' << 24 | (int)'U' << 16 | 6;
        public const int AU_RELEASE_NOTES = (int)'A' << 24 | (int)'U' << 16 | 7;
        public const int AU_DOWNLOAD = (int)'A' << 24 | (int)'U' << 16 | 8;
        public const int AU_DOWNLOADING = (int)'A' << 24 | (int)'U' << 16 | 9;
        public const int AU_GROUP_POLICY_ERROR = (int)'A' << 24 | (int)'U' << 16 | 10;
    }
}
