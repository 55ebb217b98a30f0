namespace MessageSystem
{
    /// <summary>
    /// Base of the message providers.
    /// </summary>
    public abstract class MessageProviderBase
    {
    }

    /// <summary>
    /// The messages by code or key in a language: hands on to the text facade
    /// HIDBNBGH….TextLookup and its data files.
    /// </summary>
    public static class MessageRepository
    {
        public static string GetMessage(string language, int code)
        {
            return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(language, code);
        }

        public static string GetMessage(string language, int code, params object[] parameters)
        {
            return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(language, code, parameters);
        }

        public static string GetMessageByKey(string language, string key)
        {
            return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(language, key);
        }
    }
}
