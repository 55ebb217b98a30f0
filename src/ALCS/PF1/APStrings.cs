/*
 * Defines constant integer identifiers tagged 'A','P', with a sequence number in the low 16 bits.
 * The class shares its namespace with the 'P','F' set, and it shares its first tag letter with the
 * 'A','U' set. Values stay distinct because the second byte differs.
 */
using System.Resources;

namespace ALCS.PF1
{
    public static class APStrings
    {
        /// <summary>
        /// 'A' is 0x41 and 'P' is 0x50, giving 0x41500001. The 'A','U' set's first value is
        /// 0x41550001.
        /// </summary>
        public const int AP_COMMUNICATION_ERROR_CAPTION = (int)'A' << 24 | (int)'P' << 16 | 1;
        public const int AP_COMMUNICATION_ERROR_MESSAGE = (int)'A' << 24 | (int)'P' << 16 | 2;
        public const int AP_IO_ERROR_MESSAGE = (int)'A' << 24 | (int)'P' << 16 | 3;
        public const int AP_MAINTENANCE_CAPTION = (int)'A' << 24 | (int)'P' << 16 | 4;
        public const int AP_MAINTENANCE_MESSAGE = (int)'A' << 24 | (int)'P' << 16 | 5;
        public const int AP_MESSAGEBOX_CANCEL = (int)'A' << 24 | (int)'P' << 16 | 6;
        public const int AP_MESSAGEBOX_ERROR = (int)'A' << 24 | (int)'P' << 16 | 7;
        /// <summary>
        /// This value is 0x41500008, which differs from the similarly named PF_MESSAGEBOX_OK at
        /// 0x50460003.
        /// </summary>
        public const int AP_MESSAGEBOX_OK = (int)'A' << 24 | (int)'P' << 16 | 8;
        public const int AP_MESSAGEBOX_WARNING = (int)'A' << 24 | (int)'P' << 16 | 9;
        public const int AP_REVIT_VERSION_NOT_SUPPORTED = (int)'A' << 24 | (int)'P' << 16 | 10;
    }
}
