/*
 * Defines constant integer identifiers built from the tag 'E','G' in the upper two bytes and a
 * sequence number in the low 16 bits. Because the tag differs from the other string classes, no
 * value here can equal one of theirs.
 */
using System.Resources;

namespace ALCS.EG1
{
    public static class EGStrings
    {
        /// <summary>
        /// 'E' is 0x45 and 'G' is 0x47, giving 0x45470001.
        /// </summary>
        public const int EG_CANCEL_BUTTON_CAPTION = (int)'E' << 24 | (int)'G' << 16 | 1;
        public const int EG_CLOSE_BUTTON_CAPTION = (int)'E' << 24 | (int)'G' << 16 | 2;
        public const int EG_SEND_BUTTON_CAPTION = (int)'E' << 24 | (int)'G' << 16 | 3;
        public const int EG_SEND_SCREENSHOT_CAPTION = (int)'E' << 24 | (int)'G' << 16 | 4;
        public const int EG_TEXT1 = (int)'E' << 24 | (int)'G' << 16 | 5;
        public const int EG_TEXT2 = (int)'E' << 24 | (int)'G' << 16 | 6;
        public const int EG_USER_COMMENT_CAPTION = (int)'E' << 24 | (int)'G' << 16 | 7;
        public const int EG_USER_COMMENT = (int)'E' << 24 | (int)'G' << 16 | 8;
        public const int EG_WINDOW_CAPTION = (int)'E' << 24 | (int)'G' << 16 | 9;
        /// <summary>
        /// Numbers run 1 to 10 without gaps, so a new entry would take 11.
        /// </summary>
        public const int EG_INCLUDE_EMAIL_ADDRESS = (int)'E' << 24 | (int)'G' << 16 | 10;
    }
}
