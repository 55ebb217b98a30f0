using System;
using System.IO;

namespace Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem
{
    public interface ICustomerLicenseInfoStore
    {
        string Load();

        void Save(string licenseKey);
    }

    /// <summary>
    /// Keeps the customer's licence key in the user's application data; null until one is saved.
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

        public void Save(string licenseKey)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, licenseKey);
        }
    }
}
