using System;

namespace HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM
{
    /// <summary>
    /// The localization change event args.
    /// </summary>
    internal class LocalizationEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and never changed.
        /// </summary>
        private readonly string localization;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationEventArgs"/> class.
        /// </summary>
        /// <param name="localization">
        /// The localization.
        /// </param>
        public LocalizationEventArgs(string localization)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // Null is stored as given; it is not checked.
            this.localization = localization;
        }

        /// <summary>
        /// Gets the Localization.
        /// </summary>
        public string Localization
        {
            get
            {
                return this.localization;
            }
        }
    }
}
