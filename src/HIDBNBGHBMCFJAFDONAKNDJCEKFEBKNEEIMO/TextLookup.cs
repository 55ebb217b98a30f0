/*
 * Acts as a static front for text lookups: each public method records which module called it, then
 * hands the request unchanged to the current ILanguageTextProvider and returns its result. The
 * caller's locator is built by GetAssemblyContext from Assembly.GetCallingAssembly and stored in
 * the thread-static CallingModuleContext before the provider is invoked, so the provider call
 * always comes after the context is set. The provider starts as a default instance made in the
 * static constructor and can be swapped with SetProvider, where null restores the default.
 * LanguageCurrent is read from and written to whichever provider is active at the time.
 */
using AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO
{
	public static class TextLookup
	{
		/// <summary>
		/// Cached locator for calls made from this assembly itself. It is created on the first such
		/// call and reused after that; no other assembly's locator is cached.
		/// </summary>
		private static FixedDataFileLocator executingAssemblyContext;

		/// <summary>
		/// Each thread has its own copy, so lookups running on different threads do not overwrite
		/// each other's caller context. It is internal, so other code in this assembly can read it
		/// after a public method here sets it. It is never cleared and keeps the last caller's
		/// locator once the call returns.
		/// </summary>
		[ThreadStatic]
		internal static IDataFileLocator CallingModuleContext;

		/// <summary>
		/// Holds no value of its own. After SetProvider, reads return the new provider's language,
		/// and the old provider's setting is not carried over.
		/// </summary>
		public static string LanguageCurrent
		{
			get
			{
				return LanguageInstance.LanguageCurrent;
			}
			set
			{
				LanguageInstance.LanguageCurrent = value;
			}
		}

		/// <summary>
		/// Kept separately so that a null passed to SetProvider can fall
		/// back to it.
		/// </summary>
		private static readonly ILanguageTextProvider defaultLanguageInstance;

		/// <summary>
		/// Starts as defaultLanguageInstance. SetProvider is the only code here that replaces it,
		/// and it never stores null.
		/// </summary>
		private static ILanguageTextProvider languageInstance;

		private static ILanguageTextProvider LanguageInstance
		{
			get
			{
				return languageInstance;
			}
			set
			{
				languageInstance = value;
			}
		}

		/// <summary>
		/// Runs once, before any member of the class is first used. The call on the first line runs
		/// before the default provider is created. The field is then set to the same object as
		/// defaultLanguageInstance, so lookups work without any SetProvider call.
		/// </summary>
		static TextLookup()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			defaultLanguageInstance = new BMOMGOJDPAOLKHFGEEPGNFEEDPPCDJOLNFFA();
			languageInstance = defaultLanguageInstance;
		}

		/// <summary>
		/// A null argument restores the default provider and does not clear it. Calling
		/// SetProvider(null) after installing a custom provider therefore goes back to the instance
		/// built in the static constructor.
		/// </summary>
		public static void SetProvider(ILanguageTextProvider instance)
		{
			if (instance == null)
			{
				LanguageInstance = defaultLanguageInstance;
			}
			else
			{
				LanguageInstance = instance;
			}
		}

		/// <summary>
		/// NoInlining keeps this method as its own stack frame. Without it,
		/// Assembly.GetCallingAssembly could report the wrong module if the method were inlined
		/// into its caller. Every public lookup below has the same attribute for the same reason.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetMessageNumber(string key)
		{
			// The context must be assigned before the provider call on the next line, so that code
			// reading CallingModuleContext during the lookup sees this caller's assembly and not a
			// previous one.
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.GetMessageNumber(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TextEntry GetMessageEntry(string key)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.GetMessageEntry(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryGetMessageNumber(string key, ref int id)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.TryGetMessageNumber(key, ref id);
		}

		/// <summary>
		/// The flag passed to the provider is fixed at true here. The
		/// MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP overloads further down let the caller choose it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMessage(int id)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, true);
		}

		/// <summary>
		/// Takes any number of arguments as an array. For one to five arguments, C# overload
		/// resolution prefers the fixed-arity overloads that follow, so callers with that many
		/// arguments do not build an array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMessage(int id, params object[] parameters)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, true, parameters);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMessage(int id, object arg1)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, true, arg1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMessage(int id, object arg1, object arg2)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, true, arg1, arg2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMessage(int id, object arg1, object arg2, object arg3)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, true, arg1, arg2, arg3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMessage(int id, object arg1, object arg2, object arg3, object arg4)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, true, arg1, arg2, arg3, arg4);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMessage(int id, object arg1, object arg2, object arg3, object arg4, object arg5)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, true, arg1, arg2, arg3, arg4, arg5);
		}

		/// <summary>
		/// Forwards to the provider's two-argument TryGetMessage. The next overload passes a
		/// caller-chosen fallback flag instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryGetMessage(int id, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.TryGetMessage(id, ref text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool TryGetMessage(int id, bool fallback, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.TryGetMessage(id, fallback, ref text);
		}

		/// <summary>
		/// The three overloads with this name forward key-based requests to the provider's methods
		/// of the same name, with the arguments unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key, ref text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key, bool fallback, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key, fallback, ref text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key);
		}

		/// <summary>
		/// Lookup by number in the given language. The language code and number are passed through
		/// unchanged to the provider.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(languageCode, id, ref text);
		}

		/// <summary>
		/// Same as the previous overload, with an extra fallback flag passed to the provider.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, bool fallback, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(languageCode, id, fallback, ref text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(languageCode, id);
		}

		/// <summary>
		/// Passes the parameters array to the provider as it is, with no checks or copying here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, params object[] parameters)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(languageCode, id, parameters);
		}

		/// <summary>
		/// Unlike the FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK overloads above, these take the fallback
		/// flag and return the text directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(string languageCode, int id, bool fallback)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(languageCode, id, fallback);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(string languageCode, int id, bool fallback, params object[] parameters)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(languageCode, id, fallback, parameters);
		}

		/// <summary>
		/// Lookup by key in the given language, passed through unchanged to the provider.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(languageCode, key, ref text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key, bool fallback, ref string text)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(languageCode, key, fallback, ref text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(languageCode, key);
		}

		/// <summary>
		/// The string-returning counterpart of the key-based lookups above, with a caller-chosen
		/// fallback flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string NKEOBAFFFECCCDIHLEKKBFJMBOIEJAOONKJI(string languageCode, string key, bool fallback)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.NKEOBAFFFECCCDIHLEKKBFJMBOIEJAOONKJI(languageCode, key, fallback);
		}

		/// <summary>
		/// Same as GetMessage, but the caller supplies the flag instead
		/// of it being fixed at true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, fallback);
		}

		/// <summary>
		/// The overloads with one to five arguments mirror the GetMessage ones, except that the
		/// fallback flag comes from the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, fallback, arg1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, fallback, arg1, arg2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, fallback, arg1, arg2, arg3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3, object arg4)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, fallback, arg1, arg2, arg3, arg4);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3, object arg4, object arg5)
		{
			CallingModuleContext = GetAssemblyContext(Assembly.GetCallingAssembly());
			return LanguageInstance.MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(id, fallback, arg1, arg2, arg3, arg4, arg5);
		}

		/// <summary>
		/// Picks the language context for the module that made the call. A module gets a
		/// file-name-based context in two cases: it is this assembly itself, or it is marked with
		/// FixedDataFileAssemblyAttribute. Any other module is wrapped as an assembly object.
		/// </summary>
		private static IDataFileLocator GetAssemblyContext(Assembly assembly)
		{
			// When a cached context exists and the caller is this assembly, the cached context is
			// returned.
			if (executingAssemblyContext != null && assembly == Assembly.GetExecutingAssembly())
			{
				return executingAssemblyContext;
			}
			// Reached only on the first call from this assembly. The locator is built from the
			// assembly file's name without its extension: for example, a Location ending in
			// Foo.Lib.dll gives Foo.Lib. The locator is cached in the field so that later calls
			// return at the check above.
			if (assembly == Assembly.GetExecutingAssembly())
			{
				executingAssemblyContext = new FixedDataFileLocator(Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location));
				return executingAssemblyContext;
			}
			else if (assembly.GetCustomAttribute<FixedDataFileAssemblyAttribute>() != null)
			{
				// Built anew on every call from an attribute-marked assembly, because nothing
				// caches it. It uses the same file-name rule as this assembly's own locator.
				return new FixedDataFileLocator(Path.GetFileNameWithoutExtension(assembly.Location));
			}
			else
			{
				// Assemblies that are neither this one nor marked with the attribute get a locator
				// wrapping the Assembly object itself. A new one is made on every call.
				return new AssemblyDataFileLocator(assembly);
			}
		}
	}
}
