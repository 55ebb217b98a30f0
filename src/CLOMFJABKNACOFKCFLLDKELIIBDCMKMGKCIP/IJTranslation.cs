/*
 * Declares COM-visible lookups of translated text by numeric id, by key, by section and key, or
 * within a named module, plus IJTranslationProvider, which hands out an IJTranslation through
 * Instance. Results come back through ref string text; most lookups also return bool, and the
 * module variants add a ref string error. Nearly every lookup has a second overload that adds a
 * useFallback flag or, for GetSectionKeyText, a FallBack value.
 */
namespace CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;

using System.Runtime.InteropServices;
using Melvemex.Shared.General.LanguageSystem;

/// <summary>
/// For a ComVisible interface the declaration order fixes the COM vtable layout, so inserting or
/// reordering members breaks already compiled native clients; overloads reach COM under decorated
/// names.
/// </summary>
[Guid("B7131ABC-BCE3-4223-B665-D207CD202590")]
[ComVisible(true)]
public interface IJTranslation
{
    string KeyTextSeparator { get; }

    string LanguageCurrent { get; set; }

    string LastErrorMessage { get; set; }

    /// <summary>
    /// arg1 to arg5 are five fixed object slots rather than a params array.
    /// </summary>
    bool GetText(
        ref string text,
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5
    );

    bool GetText(
        ref string text,
        int textId,
        bool useFallback,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5
    );

    bool GetModuleText(
        string module,
        ref string text,
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5,
        ref string error
    );

    bool GetModuleText(
        string module,
        ref string text,
        int textId,
        bool useFallback,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5,
        ref string error
    );

    void GetKeyText(string key, string defaultText, ref string text);

    void GetSectionKeyText(
        string section,
        string key,
        string defaultText,
        ref string text
    );

    void GetSectionKeyText(
        string section,
        string key,
        string defaultText,
        ref string text,
        FallBack fallBack
    );

    int GetTextId(string key);

    bool TryGetText(int textId, ref string text);

    bool TryGetText(int textId, bool useFallback, ref string text);

    bool TryGetKeyText(string key, ref string text);

    bool TryGetKeyText(string key, bool useFallback, ref string text);

    bool TryGetModuleText(
        string module,
        int textId,
        ref string text,
        ref string error
    );

    bool TryGetModuleText(
        string module,
        int textId,
        bool useFallback,
        ref string text,
        ref string error
    );

    bool TryGetModuleKeyText(
        string module,
        string key,
        ref string text,
        ref string error
    );

    bool TryGetModuleKeyText(
        string module,
        string key,
        bool useFallback,
        ref string text,
        ref string error
    );
}

[Guid("106E405C-46C6-4ee1-A7E9-B2BA49FBAB1E")]
[ComVisible(true)]
public interface IJTranslationProvider
{
    IJTranslation Instance { get; }
}
