using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;

namespace HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM
{
    /// <summary>
    /// The configuration open event handler args.
    /// </summary>
    public class ConfigurationOpenEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor, so handlers all see the same configuration.
        /// </summary>
        private readonly DTOConfiguration configuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationOpenEventArgs"/> class.
        /// </summary>
        /// <param name="configuration">
        /// The configuration.
        /// </param>
        internal ConfigurationOpenEventArgs(DTOConfiguration configuration)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // Null is stored as given; it is not checked.
            this.configuration = configuration;
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        public DTOConfiguration Configuration
        {
            get
            {
                return this.configuration;
            }
        }
    }
}
