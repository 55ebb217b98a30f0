namespace MelveMex.CodeStyle.Resources
{
    /// <summary>
    /// Translated resource texts by key, filled with the values given: hands on to the language
    /// text manager.
    /// </summary>
    public static class StabiTranslateResource
    {
        public static string f(string key, params object[] args)
        {
            string text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key);
            return args.Length == 0 ? text : string.Format(text, args);
        }
    }
}
