/*
 * Defines a COM-visible contract for reading and writing typed values by string key: one getter
 * and one setter per value type, plus Clone, which returns another object of this same interface.
 */
namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG;

using System.Runtime.InteropServices;
using System.Collections.Specialized;

[Guid("D40800D1-0079-4be1-9625-A73BE2134F43")]
[ComVisible(true)]
public interface IJSettingValues
{
    /// <summary>
    /// U1 marshals the bool as a single byte rather than the COM default two-byte VARIANT_BOOL, so
    /// native callers must use a one-byte type here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBoolean(string key, [MarshalAs(UnmanagedType.U1)] bool defaultValue);

    double GetDouble(string key, double defaultValue);

    IJSettingValues Clone();

    int GetInteger(string key, int defaultValue);

    string GetString(string key, string defaultValue);

    StringCollection GetStrings(string key, string defaultValue);

    void SetBoolean(string key, [MarshalAs(UnmanagedType.U1)] bool value);

    void SetDouble(string key, double value);

    void SetInteger(string key, int value);

    void SetString(string key, string value);

    void SetStrings(string key, StringCollection value);
}
