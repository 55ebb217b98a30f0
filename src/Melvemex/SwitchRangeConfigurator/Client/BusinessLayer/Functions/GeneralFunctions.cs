namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Functions
{
    public static class GeneralFunctions
    {
    }
}
