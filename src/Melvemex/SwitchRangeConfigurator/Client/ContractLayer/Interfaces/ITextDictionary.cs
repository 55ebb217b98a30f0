namespace Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces
{
    public interface ITextDictionary
    {
        string Get(int id, string language);
    }
}
