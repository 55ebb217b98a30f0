/*
 * Defines internal constant integer identifiers tagged 'P','F' in the upper two bytes, with a
 * sequence number in the low 16 bits. Some names resemble ones in the 'A','P' class, but each tag
 * gives its constants separate values.
 */
using System.Resources;

namespace ALCS.PF1
{
    internal static class PFStrings
    {
        /// <summary>
        /// 'P' is 0x50 and 'F' is 0x46, so this value is 0x50460001.
        /// </summary>
        public const int PF_MESSAGEBOX_YES = (int)'P' << 24 | (int)'F' << 16 | 1;
        public const int PF_MESSAGEBOX_NO = (int)'P' << 24 | (int)'F' << 16 | 2;
        public const int PF_MESSAGEBOX_OK = (int)'P' << 24 | (int)'F' << 16 | 3;
        public const int PF_MESSAGEBOX_CANCEL = (int)'P' << 24 | (int)'F' << 16 | 4;
        public const int PF_SETTINGS = (int)'P' << 24 | (int)'F' << 16 | 5;
        public const int PF_SIGN_OUT = (int)'P' << 24 | (int)'F' << 16 | 6;
        public const int PF_ABOUT = (int)'P' << 24 | (int)'F' << 16 | 7;
        public const int PF_HELP = (int)'P' << 24 | (int)'F' << 16 | 8;
        public const int PF_DOCUMENTATION = (int)'P' << 24 | (int)'F' << 16 | 9;
        public const int PF_NO_EMAIL_CLIENT = (int)'P' << 24 | (int)'F' << 16 | 10;
        public const int PF_EMAIL = (int)'P' << 24 | (int)'F' << 16 | 11;
        public const int PF_CONTACT_US = (int)'P' << 24 | (int)'F' << 16 | 12;
        public const int PF_BIM_ME = (int)'P' << 24 | (int)'F' << 16 | 13;
        /// <summary>
        /// Numbers run 1 to 14 without gaps, and the low 16 bits leave room for up to 65535
        /// entries.
        /// </summary>
        public const int PF_GET_STARTED = (int)'P' << 24 | (int)'F' << 16 | 14;
    }
}
