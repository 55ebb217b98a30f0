/*
 * Delegate invoking a call on a typed target with variable arguments, returning TResult.
 */
namespace Newtonsoft.Json.Utilities
{
    internal delegate TResult MethodCall<T, TResult>(T target, params object[] args);
}
