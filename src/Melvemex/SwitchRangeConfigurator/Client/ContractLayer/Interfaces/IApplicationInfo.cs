namespace Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces
{
    public interface IApplicationInfo
    {
        string AppGenericName { get; }
    }
}
