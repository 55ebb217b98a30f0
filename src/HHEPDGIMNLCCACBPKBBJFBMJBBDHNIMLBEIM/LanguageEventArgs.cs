using System;

namespace HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM
{
    /// <summary>
    /// The language change event args.
    /// </summary>
    internal class LanguageEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and never changed.
        /// </summary>
        private readonly string language;

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageEventArgs"/> class.
        /// </summary>
        /// <param name="language">
        /// The language.
        /// </param>
        public LanguageEventArgs(string language)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // Null is stored as given; it is not checked.
            this.language = language;
        }

        /// <summary>
        /// Gets the language.
        /// </summary>
        public string Language
        {
            get
            {
                return this.language;
            }
        }
    }
}
