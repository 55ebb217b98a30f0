/*
 * Time units, from Minutes at 0 through Hours at 1 to Days at 2.
 */
namespace Melvemex.AutoUpdate.AutoUpdateDotNET
{
    internal enum RemindLaterFormat
    {
        Minutes = 0,
        Hours,
        Days
    }
}
