/*
 * Parsed zone kinds: unspecified, UTC, or local offsets west or east of UTC.
 */
namespace Newtonsoft.Json.Utilities
{
    internal enum ParserTimeZone
    {
        Unspecified,

        Utc,

        LocalWestOfUtc,

        LocalEastOfUtc
    }
}
