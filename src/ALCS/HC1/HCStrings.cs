/*
 * Defines internal constant integer identifiers tagged 'H','C' in the upper two bytes, with a
 * sequence number in the low 16 bits. Access is limited to the declaring assembly. Every tag byte
 * is below 0x80, so the sign bit stays clear and every value is positive.
 */
using System.Resources;

namespace ALCS.HC1
{
    internal static class HCStrings
    {
        /// <summary>
        /// 'H' is 0x48 and 'C' is 0x43, so this value is 0x48430001.
        /// </summary>
        public const int HC_TLS_VERSION_NOT_SUPPORTED = (int)'H' << 24 | (int)'C' << 16 | 1;
        public const int HC_MAINTENANCE_CAPTION = (int)'H' << 24 | (int)'C' << 16 | 2;
        public const int HC_MAINTENANCE_MESSAGE = (int)'H' << 24 | (int)'C' << 16 | 3;
        public const int HC_COMMUNICATION_ERROR_CAPTION = (int)'H' << 24 | (int)'C' << 16 | 4;
        public const int HC_COMMUNICATION_ERROR_MESSAGE = (int)'H' << 24 | (int)'C' << 16 | 5;
        public const int HC_PROXY_AUTHENTICATION_CAPTION = (int)'H' << 24 | (int)'C' << 16 | 6;
        public const int HC_PROXY_AUTHENTICATION_DETAILS = (int)'H' << 24 | (int)'C' << 16 | 7;
        public const int HC_PROXY_CONFIGURATION_CAPTION = (int)'H' << 24 | (int)'C' << 16 | 8;
        public const int HC_PROXY_CONFIGURATION_DETAILS = (int)'H' << 24 | (int)'C' << 16 | 9;
        public const int HC_PROXY_WITHOUT_NETWORK_CONNECTION_CAPTION = (int)'H' << 24 | (int)'C' << 16 | 10;
        /// <summary>
        /// This entry holds the highest number, 11. Reusing a number already in this class would
        /// give two names the same value.
        /// </summary>
        public const int HC_PROXY_WITHOUT_NETWORK_CONNECTION_DETAILS = (int)'H' << 24 | (int)'C' << 16 | 11;


    }
}
