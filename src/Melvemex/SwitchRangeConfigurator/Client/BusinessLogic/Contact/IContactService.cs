namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Contact
{
    /// <summary>
    /// Starts contact with the support; false when that could not be done.
    /// </summary>
    public interface IContactService
    {
        bool ContactUs();
    }
}
