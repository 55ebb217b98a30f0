/*
 * Parse outcomes; None is 0, distinct from Success, Overflow and Invalid.
 */
namespace Newtonsoft.Json.Utilities
{
    internal enum ParseResult
    {
        None,
        Success,
        Overflow,
        Invalid
    }
}
