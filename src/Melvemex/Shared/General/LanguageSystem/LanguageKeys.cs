/*
 * Gives static and COM-visible access to one shared LanguageManager, which is created on first
 * request and kept in a static field. Every GetString and GetStringWithFallBack overload becomes a
 * call on that manager. The GetString overloads always ask for FallBack.Yes, while the
 * GetStringWithFallBack overloads let the caller choose the FallBack mode and pass the text id and
 * format arguments on.
 */
using System;
using System.Runtime.InteropServices;

namespace Melvemex.Shared.General.LanguageSystem
{
  [Guid("91BAB44E-557A-480b-866A-557237F54381")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class LanguageKeys : ILanguageKeys
  {
    /// <summary>
    /// Returns the same static manager as GetLanguageManager, so callers that hold an ILanguageKeys
    /// instance reach the state shared by the static methods.
    /// </summary>
    public ILanguageManager Instance
    {
      get
      {
        return GetLanguageManager();
      }
    }

    private static LanguageManager _languageManager;

    public static string LanguageAssembly
    {
      get
      {
        return _languageAssembly;
      }
      set
      {
        _languageAssembly = value;
      }
    }

    private static string _languageAssembly;

    /// <summary>
    /// Creates the manager on the first call and returns that same object on every later call, so
    /// all overloads below share its state.
    /// </summary>
    public static LanguageManager GetLanguageManager()
    {
      if ((_languageManager == null))
      {
        _languageManager = new LanguageManager();
      }
      return _languageManager;
    }

    public static string GetString(int a)
    {
      return GetLanguageManager().GetStringWithFallBack(a, FallBack.Yes);
    }
    /// <summary>
    /// Goes through the params overload of GetStringWithFallBack below, which passes no more than
    /// five arguments on.
    /// </summary>
    public static string GetString(int a, params object[] parameters)
    {
      return GetStringWithFallBack(a, FallBack.Yes, parameters);
    }

    public static string GetString(int a, object b)
    {
      return GetLanguageManager().GetStringWithFallBack(a, FallBack.Yes, b);
    }
    public static string GetString(int a, object b, object c)
    {
      return GetLanguageManager().GetStringWithFallBack(a, FallBack.Yes, b, c);
    }
    public static string GetString(int a, object b, object c, object d)
    {
      return GetLanguageManager().GetStringWithFallBack(a, FallBack.Yes, b, c, d);
    }
    public static string GetString(int a, object b, object c, object d, object e)
    {
      return GetLanguageManager().GetStringWithFallBack(a, FallBack.Yes, b, c, d, e);
    }
    public static string GetString(int a, object b, object c, object d, object e, object f)
    {
      return GetLanguageManager().GetStringWithFallBack(a, FallBack.Yes, b, c, d, e, f);
    }

    public static string GetStringWithFallBack(int a, FallBack b)
    {
      return GetLanguageManager().GetStringWithFallBack(a, b);
    }
    /// <summary>
    /// Spreads the array over the five-argument call: entries beyond the fifth are dropped and
    /// missing positions become null. For example, an array of two values becomes (p0, p1, null,
    /// null, null).
    /// </summary>
    public static string GetStringWithFallBack(int a, FallBack b, params object[] parameters)
    {
      return GetLanguageManager().GetStringWithFallBack(a, b, parameters.Length != 0 ? parameters[0] : null, parameters.Length > 1 ? parameters[1] : null, parameters.Length > 2 ? parameters[2] : null, parameters.Length > 3 ? parameters[3] : null, parameters.Length > 4 ? parameters[4] : null);
    }

    public static string GetStringWithFallBack(int a, FallBack b, object c)
    {
      return GetLanguageManager().GetStringWithFallBack(a, b, c);
    }
    public static string GetStringWithFallBack(int a, FallBack b, object c, object d)
    {
      return GetLanguageManager().GetStringWithFallBack(a, b, c, d);
    }
    public static string GetStringWithFallBack(int a, FallBack b, object c, object d, object e)
    {
      return GetLanguageManager().GetStringWithFallBack(a, b, c, d, e);
    }
    public static string GetStringWithFallBack(int a, FallBack b, object c, object d, object e, object f)
    {
      return GetLanguageManager().GetStringWithFallBack(a, b, c, d, e, f);
    }
    public static string GetStringWithFallBack(int a, FallBack b, object c, object d, object e, object f, object g)
    {
      return GetLanguageManager().GetStringWithFallBack(a, b, c, d, e, f, g);
    }
  }
}
