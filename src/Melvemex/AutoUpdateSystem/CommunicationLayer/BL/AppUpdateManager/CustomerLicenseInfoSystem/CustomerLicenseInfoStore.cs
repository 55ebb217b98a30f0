using System;
using System.IO;

namespace Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem
{
    public interface ICustomerLicenseInfoStore
    {
        string Load();
    }

    /// <summary>
    /// The customer's licence key as kept in the user's application data; null when none is kept.
    /// </summary>
    public class CustomerLicenseInfoStore : ICustomerLicenseInfoStore
    {
        private readonly string path;

        public CustomerLicenseInfoStore() : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Melvemex", "CustomerLicenseInfo"))
        {
        }

        public CustomerLicenseInfoStore(string path)
        {
            this.path = path;
        }

        public string Load()
        {
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
    }
}
