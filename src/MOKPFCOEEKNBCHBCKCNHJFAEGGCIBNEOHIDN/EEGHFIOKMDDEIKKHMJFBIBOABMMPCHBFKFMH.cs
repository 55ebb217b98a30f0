using Melvemex.Shared.General.LanguageSystem;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace MOKPFCOEEKNBCHBCKCNHJFAEGGCIBNEOHIDN
{
    public static class EEGHFIOKMDDEIKKHMJFBIBOABMMPCHBFKFMH
    {
        /// <summary>
        /// Extension usable on any object: null becomes an empty string, anything else its
        /// ToString(), e.g. 5 gives "5".
        /// </summary>
        public static String PCKCNELLBEGLGADNDNLCEFMMJKDHADLGDCAC(this Object value)
        {
            return ((value == null) ? String.Empty : value.ToString());

        }
    }
}
