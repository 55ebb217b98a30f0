using System;

namespace Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem
{
    public interface ICustomerLicenseInfoProvider
    {
        string GetMachineHash();
    }

    /// <summary>
    /// Identifies this machine and user to the licence server without sending their names.
    /// </summary>
    public class CustomerLicenseInfoProvider : ICustomerLicenseInfoProvider
    {
        private readonly HashingService hashingService;

        public CustomerLicenseInfoProvider(HashingService hashingService)
        {
            this.hashingService = hashingService;
        }

        public string GetMachineHash()
        {
            return hashingService.ComputeHash(Environment.MachineName + "\\" + Environment.UserName);
        }
    }
}
