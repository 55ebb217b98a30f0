/*
 * Parameterless delegate type that returns a value of T.
 */
namespace Newtonsoft.Json.Utilities
{
    internal delegate T Creator<T>();
}
