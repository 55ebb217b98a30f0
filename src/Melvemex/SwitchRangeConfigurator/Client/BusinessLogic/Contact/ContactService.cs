using System;
using System.Diagnostics;
using Melvemex.SharedUtilities;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Contact
{
    /// <summary>
    /// Opens the support's contact address, the add-in's setting "ContactUs" (a mail or web
    /// address), with the program the system has for it.
    /// </summary>
    public class ContactService : IContactService
    {
        public bool ContactUs()
        {
            string address = AppSettings.Instance[nameof(ContactUs)];
            if (string.IsNullOrWhiteSpace(address))
            {
                return false;
            }
            try
            {
                Process.Start(address);
                return true;
            }
            catch (Exception exception)
            {
                LogMessage.Error(StringResources.Get(2972), exception);
                return false;
            }
        }
    }
}
