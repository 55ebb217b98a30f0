namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Properties
{
    /// <summary>
    /// Texts by id in a given language.
    /// </summary>
    public interface ITranslationDictionary
    {
        string Get(int id, string language);
    }
}
