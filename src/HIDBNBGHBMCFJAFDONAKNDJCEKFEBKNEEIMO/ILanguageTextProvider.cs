namespace HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO
{
	/// <summary>
	/// A provider of localized texts by number or key, in the current or a given language; the
	/// facade TextLookup hands every lookup to one.
	/// </summary>
	public interface ILanguageTextProvider
	{
		string LanguageCurrent { get; set; }
		int GetMessageNumber(string key);
		TextEntry GetMessageEntry(string key);
		bool TryGetMessageNumber(string key, ref int id);
		bool TryGetMessage(int id, ref string text);
		bool TryGetMessage(int id, bool fallback, ref string text);
		bool LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key, ref string text);
		bool LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key, bool fallback, ref string text);
		string LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(string key);
		bool FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, ref string text);
		bool FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, bool fallback, ref string text);
		string FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id);
		string NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(string languageCode, int id, bool fallback);
		string NOPDGGGFLABPOPPJDOBDKABNJIJJMODCPEDP(string languageCode, int id, bool fallback, params object[] parameters);
		bool BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key, ref string text);
		string FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(string languageCode, int id, params object[] parameters);
		bool BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key, bool fallback, ref string text);
		string BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(string languageCode, string key);
		string NKEOBAFFFECCCDIHLEKKBFJMBOIEJAOONKJI(string languageCode, string key, bool fallback);
		string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, params object[] parameters);
		string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback);
		string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1);
		string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2);
		string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3);
		string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3, object arg4);
		string MJCNHGCFEEHKBDOCDBIPNPIGFJAJNNIBHKPP(int id, bool fallback, object arg1, object arg2, object arg3, object arg4, object arg5);
	}
}
