using System.Security.Cryptography;
using System.Text;

namespace Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem
{
    public class HashingService
    {
        /// <summary>
        /// SHA-256 of the UTF-8 text, as lower-case hex.
        /// </summary>
        public string ComputeHash(string text)
        {
            using (var sha = SHA256.Create())
            {
                var builder = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    builder.Append(b.ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }
}
